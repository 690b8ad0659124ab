<%@ Page language="c#" Codebehind="s_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.s_main" %>
<html>
<head><title>库存管理</title></head>
<frameset cols="180,*">
<frame name="s_left" src="s_left.aspx">
<frame name="s_contents" src="s_contents.aspx?product_in.aspx">
</frameset>
</html>
