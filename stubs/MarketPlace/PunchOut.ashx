<%@ WebHandler Language="C#" Class="MarketPlaceStandIn.PunchOut" %>
