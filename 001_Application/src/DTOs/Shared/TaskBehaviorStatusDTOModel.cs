/*
 * Result wrapper made of a success flag, a payload, a code and a message; T must be a reference
 * type, so Data may be null.
 */
namespace Application.DTOs.Shared
{
    public class TaskBehaviorStatusDTOModel<T> where T : class
    {
        public bool IsOk { get; set; }
        public T Data { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
