/*
 * Contract that sends one email from its setting object, returning a SysResult.
 */
using Application.Objects.Panel;
using Application.Objects.Shared;

namespace Application.Contracts.Infrastructure.Shared;

public interface IEmailService
{
    public Task<SysResult> Send(EmailSettingObject _setting);
}
