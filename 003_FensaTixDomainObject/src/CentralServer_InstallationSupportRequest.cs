/*
 * Records an installation support request and then opens a matching support ticket on the central
 * server. CreateRequest deserializes the JSON parameter into the nested parameter class and copies
 * its non-null fields onto a new installation form. It upserts that form under the request Id
 * inherited from the base class. It then hands a ticket description to the base class's
 * CreateSupportTicket and returns that call's response. Any exception raised while reading or
 * saving the form ends the call with a failed response and skips the ticket step.
 */
using FensaTix.DomainObject.ViewModel;
using FensaTix.Repository.Workspace;
using FensaTix.Utility;
using FensaTix.Utility.ViewModel;
using Newtonsoft.Json.Linq;
using System;
using FensaTix.Database.Workspace;
using RestSharp;

namespace FensaTix.DomainObject
{
    public class CentralServer_InstallationSupportRequest : CentralServer_SupportRequest
    {
        readonly ClientServer_InstallationSupportRequestParams _paramObject;

        public CentralServer_InstallationSupportRequest(Guid requestId, AccessToken accessToken) : base(requestId, accessToken)
        {
        }

        /// <summary>
        /// The form is written before the ticket is requested, and the upsert is not undone if
        /// ticket creation later fails. The raw param string is also reused as the ticket's message
        /// content.
        /// </summary>
        public override MethodResponse CreateRequest(string param)
        {
            var response = new MethodResponse();
            try
            {
                var repo = new Workspace_InstallationRemoteSupportRequestFormRepository();
                var installationSupportRequest = new InstallationRemoteSupportRequestForm();
                // If deserialization yields null, the first property read below throws, and the
                // catch turns that into a failed response.
                var clientServerParam = param.Deserialize<ClientServer_InstallationSupportRequestParams>();

                // The form is keyed to this request's Id, which is the same Id the base class uses
                // when it links the created ticket.
                installationSupportRequest.SupportRequestDetailId = Id;
                // Each field is copied only when present, so a key missing from the JSON leaves
                // the form's own default. ServerGuid, CompanyId, BranchId, RocketChatChannelId and
                // CompanyName are deserialized but not copied.
                if (clientServerParam.Site != null) installationSupportRequest.Site = clientServerParam.Site;
                if (clientServerParam.SitePairingCode != null) installationSupportRequest.SitePairingCode = clientServerParam.SitePairingCode;
                if (clientServerParam.NameofSupportChatRoom != null) installationSupportRequest.NameofSupportChatRoom = clientServerParam.NameofSupportChatRoom;
                if (clientServerParam.ExpectedDateTime != null)  installationSupportRequest.ExpectedDateTime = clientServerParam.ExpectedDateTime;
                if (clientServerParam.Timezone != null)  installationSupportRequest.Timezone = clientServerParam.Timezone;
                if (clientServerParam.JobTypeId != null)  installationSupportRequest.JobTypeId = clientServerParam.JobTypeId;
                if (clientServerParam.JobDescription != null) installationSupportRequest.JobDescription = clientServerParam.JobDescription;
                if (clientServerParam.Itinformation != null) installationSupportRequest.Itinformation = clientServerParam.Itinformation;
                if (clientServerParam.RequestReceivedDate != null)  installationSupportRequest.RequestReceivedDate = clientServerParam.RequestReceivedDate;
                if (clientServerParam.RequestStatusId != null) installationSupportRequest.RequestStatusId = clientServerParam.RequestStatusId;

                repo.Upsert(installationSupportRequest);

                // The response is replaced by CreateSupportTicket's result. That method catches
                // its own exceptions, so ticket failures come back through its response rather
                // than through the catch below.
                response = CreateSupportTicket(new SupportTicketExternalVM
                {
                    TicketSubject = "Installation Support",
                    MessageContent = param,
                    IssueLevel = "company",
                    CategoryId = 138,
                    TicketSource = 3,
                    BranchIds = "1,2,3,4",
                    BranchId = 1,
                    TicketReferenceId = "2203-1111",
                    SupportTicketGuid = "560581d7-9aea-4b4a-b754-1e933fcb5edd"
                });
            }
            catch (Exception ex)
            {
                // This response is the one created at the top of the method, because any exception
                // thrown in the try block comes before the reassignment above.
                response.IsSuccess = false;
                response.Error = ex.Message;
                response.Message = ex.ProcessExceptionDetails();
            }
            return response;
        }

        /// <summary>
        /// Shape of the JSON accepted by CreateRequest. Property names must match the incoming keys
        /// for values to be filled.
        /// </summary>
        class ClientServer_InstallationSupportRequestParams
        {
            public string ServerGuid { get; set; }
            public long? CompanyId { get; set; }
            public long? BranchId { get; set; }
            public string SitePairingCode { get; set; }
            public string RocketChatChannelId { get; set; }
            public DateTime? ExpectedDateTime { get; set; }
            public string Timezone { get; set; }
            public string JobDescription { get; set; }
            public string Itinformation { get; set; }
            public int? JobTypeId { get; set; }
            public DateTime? RequestReceivedDate { get; set; }
            public long? RequestStatusId { get; set; }
            public string CompanyName { get; set; }
            public string Site { get; set; }
            public string NameofSupportChatRoom { get; set; }
        }
    }
}
