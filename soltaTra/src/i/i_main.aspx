<%@ Page language="c#" Codebehind="i_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.i.i_main" %>
<html>
<head><title>个人办公</title></head>
<frameset cols="200,*">
<frame name="i_left" src="i_left.aspx">
<frame name="i_right" src="i_contents.aspx?i_myDeskWeb.aspx">
</frameset>
</html>
