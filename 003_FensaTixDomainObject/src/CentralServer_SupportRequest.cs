/*
 * Base type for central-server support requests, holding the request Id and access token that the
 * shared ticket call needs. Each subclass implements CreateRequest and can call
 * CreateSupportTicket. That method posts the ticket as JSON with an encrypted token header and
 * reads the ticket URL from a successful reply. It takes the reference after "?ti=" in that URL
 * and stores a link between that reference and this request's Id. Failures are reported through
 * the returned MethodResponse rather than thrown.
 */
using System;
using System.Net;
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository.Workspace;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace FensaTix.DomainObject
{
    public abstract class CentralServer_SupportRequest
    {
        public Guid Id { get; }
        /// <summary>
        /// Because the constructor is internal, only types in the same assembly can derive from
        /// this abstract class.
        /// </summary>
        internal CentralServer_SupportRequest(Guid requestId, AccessToken accessToken)
        {
            Id = requestId;
            _accessToken = accessToken;
        }
        private readonly AccessToken _accessToken;
        /// <summary>
        /// Only an HTTP 200 reply is parsed. Any other status makes the whole serialized REST
        /// response the error text.
        /// </summary>
        protected MethodResponse CreateSupportTicket(SupportTicketExternalVM supportTicketExternal)
        {
            var response = new MethodResponse();
            try
            {
                var url = TORTELIOUtility.GetProjectURL(2) + "SupportTicket/CreateSupportTicketExternal";
                var restClient = new RestClient(url);
                restClient.Timeout = -1;
                var restRequest = new RestRequest(Method.POST);
                restRequest.RequestFormat = DataFormat.Json;
                restRequest.AddJsonBody(supportTicketExternal);
                restRequest.AddHeader("AToken", TORTELIOUtility.EncryptHexAccessToken(_accessToken));
                var res = restClient.Execute(restRequest);
                if (res.StatusCode == HttpStatusCode.OK)
                {
                    var jobj       = JObject.Parse(res.Content);
                    // The path is looked up as Data.TicketUrl. A reply without it leaves the token
                    // null and takes the failure branch below.
                    var ticketUrl2 = jobj.SelectToken("Data.TicketUrl");
                    if (ticketUrl2 != null)
                    {
                        var ticketReferenceId = "";

                        var data = ticketUrl2.ToString().Split(new string[] { "?ti=" }, StringSplitOptions.RemoveEmptyEntries);
                        if (data.Length == 2)
                        {
                            ticketReferenceId = data[1];
                        }

                        if (ticketReferenceId != null && ticketReferenceId != "")
                        {
                            var repo = new Workspace_SupportRequestTicketLinkRepository();
                            var support_request_ticket = new Database.Workspace.SupportRequestTicketLink();

                            support_request_ticket.SupportTicketId = ticketReferenceId;
                            support_request_ticket.SupportRequestId = Id;

                            repo.Upsert(support_request_ticket);
                        }
                    }
                    else
                    {
                        response.IsSuccess = false;
                    }
                    // Data echoes the GUID and reference from the outgoing request, not values
                    // parsed from the reply. It is set even when TicketUrl was missing and
                    // IsSuccess is false.
                    response.Data = new { SupportTicketGuid = supportTicketExternal.SupportTicketGuid, supportTicketExternal.TicketReferenceId };
                }
                else
                {
                    response.IsSuccess = false;
                    var tempError      = res.Serialize();
                    response.Error     = tempError;
                }
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Error     = ex.Message;
                response.Message   = ex.ProcessExceptionDetails();
            }
            return response;
        }
        /// <summary>
        /// Receives the subclass-specific JSON payload. The installation subclass persists its form
        /// and then calls CreateSupportTicket.
        /// </summary>
        public abstract MethodResponse CreateRequest(string param);
    }
}
