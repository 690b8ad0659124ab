<%@ Page language="c#" Codebehind="notice_delete.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.i.notice_delete" %>
<html>
<head><title>删除公告</title></head>
<body>
</body>
</html>
