<%@ Page language="c#" Codebehind="user_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.user_main" %>
<html>
<head><title>我的桌面</title></head>
<frameset rows="*">
<frame name="u_contents" src="u_contents.aspx?myDeskWeb.aspx">
</frameset>
</html>
