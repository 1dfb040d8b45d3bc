<%@ Page Language="C#" %>
UserID=<%= GarviNix.SSO.SDIAMSModule.GetUserID() %>;Account=<%= GarviNix.SSO.SDIAMSModule.GetUserAccount() %>;
