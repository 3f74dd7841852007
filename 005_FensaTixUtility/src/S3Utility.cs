/*
 * Uploads one local file to an S3-compatible bucket through the multipart API. The constructor
 * reads the "S3CentralCredential" JSON setting and builds a client for its endpoint and bucket. It
 * also fixes the object key and the local file path, so each instance serves a single upload
 * target. UploadAsync then sends that file and returns the stored object's location.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using FensaTix.Database.RetailCamControlPanel;
using Newtonsoft.Json;
using FensaTix.Utility.ViewModel;

public class S3Utility
{
    private readonly IAmazonS3 _s3Client;
    private readonly string _bucketName;
    private readonly string _key;
    private readonly string _filePath;
    private readonly string _dirPath;
    private readonly string _endPoint;

    public S3Utility(string key, string filePath)
    {
        // Fetch AWS credentials from the database.
        S3CredentialVM credential = new S3CredentialVM();
        using (RetailCamControlPanelContext _rccpcontext = new RetailCamControlPanelContext())
        {
            string credentialString = (from w in _rccpcontext.SystemSettings
                                       where w.SettingName == "S3CentralCredential"
                                       select w.SettingValue).FirstOrDefault();
            // A missing setting gives a null string here, which leaves no credential for the check below.
            credential = credentialString == null ? null : JsonConvert.DeserializeObject<S3CredentialVM>(credentialString);
        }
        if(credential == null) 
        {
            throw new Exception("S3 Credential not found!");
        }
        var awsCredentials = new BasicAWSCredentials(credential.AccessKey, credential.SecretAccessKey);
        // ForcePathStyle puts the bucket name in the URL path rather than the host name, as custom
        // S3-compatible endpoints commonly need.
        var httpProvider = new AmazonS3Config
        {
            ServiceURL = credential.Endpoint,
            ForcePathStyle = true,
        };

        

        _endPoint = httpProvider.ServiceURL;
        _s3Client = new AmazonS3Client(awsCredentials, httpProvider);
        _bucketName = credential.BucketName;
        _key = key;
        _filePath = filePath;
    }

    /// <summary>
    /// Sends the file in 5 MB parts read by offset from one FileStream, pairs each part number with
    /// its returned ETag, and completes the upload with that list. A 12 MB file goes as parts 1, 2
    /// and 3 of 5, 5 and 2 MB. An empty file sends no parts, so completion is requested with an
    /// empty list; any failing call throws to the caller.
    /// </summary>
    public async Task<string> UploadAsync()
    {
        // The object is created with the public-read ACL, so once completed it can be read without
        // credentials.
        var initiateRequest = new InitiateMultipartUploadRequest
        {
            BucketName = _bucketName,
            Key = _key,
            CannedACL = S3CannedACL.PublicRead
        };

        var initiateResponse = await _s3Client.InitiateMultipartUploadAsync(initiateRequest);

        const long partSize = 5 * 1024 * 1024; // Set part size to 5MB
        var partETags = new List<PartETag>();

        // Use 'using' block for streams for proper disposal
        using (var fileStream = new FileStream(_filePath, FileMode.Open))
        {
            long fileLength = fileStream.Length;
            long filePosition = 0;
            int partNumber = 1;

            while (filePosition < fileLength)
            {
                // The last part takes whatever remains, so only it can be shorter than partSize.
                long partLength = Math.Min(partSize, fileLength - filePosition);
                var uploadPartRequest = new UploadPartRequest
                {
                    BucketName = _bucketName,
                    Key = _key,
                    UploadId = initiateResponse.UploadId,
                    PartNumber = partNumber,
                    PartSize = partLength,
                    InputStream = fileStream,
                    FilePosition = filePosition
                };

                var uploadPartResponse = await _s3Client.UploadPartAsync(uploadPartRequest);

                partETags.Add(new PartETag { PartNumber = partNumber, ETag = uploadPartResponse.ETag });
                filePosition += partLength;
                partNumber++;
            }
        }

        var completeRequest = new CompleteMultipartUploadRequest
        {
            BucketName = _bucketName,
            Key = _key,
            UploadId = initiateResponse.UploadId,
            PartETags = partETags
        };

        var completeResponse = await _s3Client.CompleteMultipartUploadAsync(completeRequest);

        return completeResponse.Location;
    }
}
