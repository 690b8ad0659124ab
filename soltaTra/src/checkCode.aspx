<%@ Page language="c#" Codebehind="checkCode.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.checkcode" %>
