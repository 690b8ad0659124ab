<%@ Page language="c#" Codebehind="s_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.s_main" %>
<html>
<head><title>仓库管理</title></head>
<frameset cols="160,*">
<frame name="storageLeft" src="storage_Left.aspx">
<frame name="storageMain" src="storage_contents.aspx?storage_List.aspx">
</frameset>
</html>
