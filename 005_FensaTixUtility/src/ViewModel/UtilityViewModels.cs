namespace FensaTix.Utility.ViewModel
{
    /// <summary>
    /// Envelope the ERP gateway answers with (OdooUtility, 003 Site/Device): Status 200 is success.
    /// </summary>
    public class ApiResponse
    {
        public int Status { get; set; }
        public string Message { get; set; }
        public string Error { get; set; }
        public object Data { get; set; }
    }

    /// <summary>
    /// Result of a call that reports failure instead of throwing. A response counts as successful until it is set
    /// otherwise (003 CentralServer_SupportRequest only sets failures).
    /// </summary>
    public class MethodResponse
    {
        public bool IsSuccessful { get; set; } = true;
        public string ErrorMessage { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }

        /// <summary>
        /// IsSuccessful under the name 003 uses.
        /// </summary>
        public bool IsSuccess { get => IsSuccessful; set => IsSuccessful = value; }

        /// <summary>
        /// ErrorMessage under the name 003 uses.
        /// </summary>
        public string Error { get => ErrorMessage; set => ErrorMessage = value; }
    }

    /// <summary>
    /// The decrypted access token (the "AToken" header): TORTELIOUtility.EncryptHexAccessToken/DecryptHexAccessToken.
    /// </summary>
    public class AccessToken
    {
        public long UserID { get; set; }
    }

    /// <summary>
    /// JSON of the SystemSettings row "Novu".
    /// </summary>
    public class NovuVM
    {
        public string ApiKey { get; set; }
        public string BackendUrl { get; set; }
    }

    /// <summary>
    /// JSON of the SystemSettings row "S3CentralCredential".
    /// </summary>
    public class S3CredentialVM
    {
        public string AccessKey { get; set; }
        public string SecretAccessKey { get; set; }
        public string Endpoint { get; set; }
        public string BucketName { get; set; }
    }

    /// <summary>
    /// Item of ConfigurationVM.OperatingHours; no caller reads a member of it.
    /// </summary>
    public class OperatingHourVM
    {
    }
}
