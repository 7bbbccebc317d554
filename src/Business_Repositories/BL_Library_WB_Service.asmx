<%@ WebService Language="C#" CodeBehind="BL_Library_WB_Service.asmx.cs" Class="SoltaTo.Business_Repositories.BL_Library_WB_Service" %>
