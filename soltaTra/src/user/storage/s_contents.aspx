<%@ Page language="c#" Codebehind="s_contents.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.s_contents" %>
<html>
<head><title>转向</title></head>
<body>
</body>
</html>
