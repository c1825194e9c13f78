<%@ WebService Language="C#" Class="Synelix.Database.CustomWebServer" %>
