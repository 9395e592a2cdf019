/*
 * Success flag, message and value returned by handlers. The generic form types the value and has
 * no AdditionalData.
 */
namespace Application.Objects.Panel;

public class SysResult
{
    public bool IsSuccess { get; set; }
    public string Message { get; set; }
    public object Value { get; set; }
    public object AdditionalData { get; set; }
}

public class SysResult<T>
{
    public bool IsSuccess { get; set; }
    public string Message { get; set; }
    public T Value { get; set; }
}
