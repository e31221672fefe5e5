<!-- Stands in for the WebWise server's Silverlight test page, which cannot run here: the host of the client's XAML. -->
<html xmlns="http://www.w3.org/1999/xhtml">
<head>
<title>WebWise.Client</title>
</head>
<body>
<div id="silverlightControlHost">
<object data="data:application/x-silverlight-2," type="application/x-silverlight-2" width="100%" height="100%">
<param name="source" value="ClientBin/WebWise.Client.xaml"/>
</object>
</div>
</body>
</html>
