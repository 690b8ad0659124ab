<%@ Page language="c#" Codebehind="r_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.r_main" %>
<html>
<head><title>报表管理</title></head>
<frameset cols="160,*">
<frame name="r_left" src="r_left.aspx">
<frame name="r_main" src="r_contents.aspx?reportList.aspx">
</frameset>
</html>
