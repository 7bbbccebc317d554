namespace SoltaTo
{
    /// <summary>
    /// The Web API answer wrapper, shaped like the .asmx answers: {"d": value}.
    /// </summary>
    public class AsmxResponse<T>
    {
        public AsmxResponse(T value)
        {
            d = value;
        }

        public T d { get; set; }
    }
}
