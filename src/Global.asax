<%@ Application Codebehind="Global.asax.cs" Inherits="WebAppRestObtaNo.WebApiApplication" Language="C#" %>
