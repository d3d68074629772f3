<%@ Control Language="C#" AutoEventWireup="true" Inherits="BingMaps.BingMaps.BingMaps" %>
<div id="myMap"></div>
<script type="text/javascript" src="http://ecn.dev.virtualearth.net/mapcontrol/mapcontrol.ashx?v=6.2"></script>
<script type="text/javascript" src="<%= ResolveUrl("BingMaps.js") %>"></script>
