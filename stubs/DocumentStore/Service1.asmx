<%@ WebService Language="C#" Class="DocumentStore.Service1" %>
