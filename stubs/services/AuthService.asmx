<%@ WebService Language="C#" Class="AuthService" %>
// Stand-in for the authentication service: a customer ID is accepted only when it is listed
// in web.config's appSettings "Customers" (comma-separated).
using System;
using System.Configuration;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class AuthService : WebService
{
	/// <summary>
	/// Answers whether the customer ID is one of this service's customers.
	/// </summary>
	[WebMethod]
	public bool Authenticate(string CustomerID)
	{
		return Array.IndexOf(ConfigurationManager.AppSettings["Customers"].Split(','), CustomerID) >= 0;
	}
}
