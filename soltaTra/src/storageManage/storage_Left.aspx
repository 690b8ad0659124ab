<%@ Page language="c#" Codebehind="storage_Left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.storage_Left" %>
<html>
<head><title>仓库管理菜单</title></head>
<body>
<p><a href="storage_contents.aspx?storage_List.aspx" target="storageMain">仓库列表</a></p>
<p><a href="storage_contents.aspx?productList_IN.aspx" target="storageMain">产品入库</a></p>
<p><a href="storage_contents.aspx?productList_OUT.aspx" target="storageMain">产品出库</a></p>
<p><a href="storage_contents.aspx?storageList_Now.aspx" target="storageMain">现有库存</a></p>
<p><a href="storage_contents.aspx?setDataBaseNull.aspx" target="storageMain">进出货数据清零</a></p>
</body>
</html>
