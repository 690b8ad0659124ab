<%@ Page language="c#" Codebehind="selectModalDialog.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.selectModalDialog" %>
<html>
<head><title>系统管理</title></head>
<body>
<iframe id="dialog" name="dialog" width="100%" height="100%" frameborder="0"></iframe>
<script>
// Hosts the page named by the raw query string (e.g. selectModalDialog.aspx?menuEdit.aspx?type=edit/12), relative addresses only.
var page = location.search.substring(1).replace(/\\/g, '/');
if (page.indexOf(':') < 0 && page.indexOf('//') != 0) document.getElementById('dialog').src = page;
</script>
</body>
</html>
