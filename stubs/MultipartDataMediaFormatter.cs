// Stand-in for the MultipartDataMediaFormatter package, which the package registry here does not
// serve: only the members this site calls. The formatter reads a multipart/form-data body into the
// action parameter's type, setting each property from the form field of the same name.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using MultipartDataMediaFormatter.Infrastructure;
using Newtonsoft.Json.Linq;

namespace MultipartDataMediaFormatter.Infrastructure
{
    public class MultipartFormatterSettings
    {
    }
}

namespace MultipartDataMediaFormatter
{
    public class FormMultipartEncodedMediaTypeFormatter : MediaTypeFormatter
    {
        public FormMultipartEncodedMediaTypeFormatter(MultipartFormatterSettings settings)
        {
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("multipart/form-data"));
        }

        public override bool CanReadType(Type type)
        {
            return type.IsClass && type != typeof(string);
        }

        public override bool CanWriteType(Type type)
        {
            return false;
        }

        public override async Task<object> ReadFromStreamAsync(Type type, Stream readStream, HttpContent content, IFormatterLogger formatterLogger)
        {
            MultipartMemoryStreamProvider parts = await content.ReadAsMultipartAsync();
            JObject fields = new JObject();
            foreach (HttpContent part in parts.Contents)
            {
                ContentDispositionHeaderValue disposition = part.Headers.ContentDisposition;
                if (disposition != null && disposition.FileName == null)
                {
                    fields[disposition.Name.Trim('"')] = await part.ReadAsStringAsync();
                }
            }
            return fields.ToObject(type);
        }
    }
}
