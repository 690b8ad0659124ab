<%@ Page language="c#" Codebehind="u_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.u_contents" %>
<html>
<head><title>转向</title></head>
<body>
</body>
</html>
