<%@ Application Codebehind="Global.asax.cs" Inherits="soltaTra.Global" %>
