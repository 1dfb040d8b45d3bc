<%@ Page Language="C#" %>
UserID=<%= GarviNix.SSO.GZIAMSModule.GetUserID() %>;Account=<%= GarviNix.SSO.GZIAMSModule.GetUserAccount() %>;
