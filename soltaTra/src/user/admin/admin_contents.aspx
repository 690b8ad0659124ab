<%@ Page language="c#" Codebehind="admin_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.admin.admin_contents" %>
<html>
<head><title>转向</title></head>
<body>
</body>
</html>
