<%@ Page Language="C#" %>
UserID=<%= GarviNix.SSO.GMCCIAMSModule.GetUserID() %>;Account=<%= GarviNix.SSO.GMCCIAMSModule.GetUserAccount() %>;
