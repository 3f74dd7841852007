using System.Collections.Generic;

namespace FensaTix.Utility.ViewModel
{
    public class ResponseVM
    {
        public ResponseVM()
        {

        }

        public ResponseVM(bool isSuccessful, string errorMessage)
        {
            IsSuccessful = isSuccessful;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// The message defaults to empty, so a success carries "" rather than null unless a note is
        /// given.
        /// </summary>
        public static ResponseVM CreateSuccess(string errorMessage = "")
            => new ResponseVM(true, errorMessage);

        public static ResponseVM CreateFail(string errorMessage)
            => new ResponseVM(false, errorMessage);

        public bool IsSuccessful { get; set; }

        public string ErrorMessage { get; set; }

        public object Data { get; set; }

        public string Message { get; set; }
        public object ExtraInformation { get; set; }

        /// <summary>
        /// Logs only the success flag and ErrorMessage, never Data or Message.
        /// </summary>
        public string GetLogText()
        {
            return $"Success = {IsSuccessful.ToString()} ; Message = {ErrorMessage} ;";
        }

        public void SetFail(string errorMessage)
        {
            IsSuccessful = false;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Sets the message as well, so an earlier error text is cleared to "" unless one is
        /// passed.
        /// </summary>
        public void SetSuccess(string errorMessage = "")
        {
            IsSuccessful = true;
            ErrorMessage = errorMessage;
        }
    }

    /// <summary>
    /// User this one if your controller is return as ResponseWithDataVM<Your class>
    /// So that the api will be return:
    /// { "IsSuccessful": true, "ErrorMessage": "abcdef", "data":{//Actual response body} }
    /// </summary>
    public class ResponseWithDataVM<T> : ResponseVM
    {
        public T Data { get; set; }
    }

    /// <summary>
    /// This default return odata type of class, if you don't want. use the Generic one.
    /// </summary>
    public class ODataResponse<T>
    {
        public List<T> value { get; set; }

        public long count { get; set; }
    }

    /// <summary>
    /// This is a generic to use as a way to return paged data, so it include the total amount of records too
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class PagedResponse<T>
    {
        public List<T> Value { get; set; }

        public long Count { get; set; }
    }
}
