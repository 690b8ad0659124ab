<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.index" %>
<html>
<head><title>分支机构管理系统</title></head>
<frameset rows="80,*,30">
<frame name="top" src="top.aspx">
<frameset cols="200,*">
<frame name="left" src="left.aspx">
<frame name="user_main" src="user_main.aspx">
</frameset>
<frame name="bottomFram" src="bottomFram.aspx">
</frameset>
</html>
