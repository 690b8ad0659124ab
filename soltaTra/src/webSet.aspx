<%@ Page language="c#" %>
<html>
<head><title>总部管理系统</title></head>
<frameset rows="120,*">
<frame name="topFrame" src="top.aspx">
<frame name="dalroTo_main" src="contentMain.aspx">
</frameset>
</html>
