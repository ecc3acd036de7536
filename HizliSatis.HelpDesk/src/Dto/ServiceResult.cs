/*
 * Holds the outcome of an operation as a success flag plus message; the private setters mean
 * instances come only from the Success and Error factories.
 */
namespace HizliSatis.HelpDesk.Dto {
    public class ServiceResult {
        public bool IsSuccessful { get; private set; }
        public string Message { get; private set; }

        public static ServiceResult Success(string message) => new ServiceResult { IsSuccessful = true, Message = message };
        public static ServiceResult Error(string message) => new ServiceResult { IsSuccessful = false, Message = message };
    }
}
