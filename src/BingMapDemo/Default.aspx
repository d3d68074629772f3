<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" %>
<%@ Register TagPrefix="uc" TagName="BingMaps" Src="~/BingMaps/BingMaps.ascx" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Home</h2>
    <uc:BingMaps runat="server" latitude="51.5007" longitude="-0.1246" zoom="15" pushPin="true"
        pushPinTitle="Big Ben's clock tower" pushPinDescription="Westminster, London"
        mapStyle="Aerial" mapMode="Mode2D" distanceUnit="Miles" MapWidth="600px" MapHeight="400px" />
</asp:Content>
