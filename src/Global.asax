<%@ Application Codebehind="Global.asax.cs" Inherits="SoltaTo.Global" Language="C#" %>
