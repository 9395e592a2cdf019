/*
 * Exercises sign-in, account settings, system and client users, their permissions, support chat
 * and notifications over HTTP. Most requests come from the seeded admin with "admin123", and the
 * seeded "clientuser" account plays the client side. Users made by a test are added through
 * AddSystemUser or the ClientUsers screen, signed in with factory.SignIn, and narrowed with
 * SetPermissions. Each permission check can then compare the same request before and after a
 * change. Several tests follow refusal paths: wrong passwords, a captcha after a failure,
 * switched-off permissions, a deactivated user, and a client user calling staff actions. Tests
 * share one PanelFactory through the "panel" collection.
 */
using System.Net;
using Application.Extentions.Shared;
using Newtonsoft.Json.Linq;
using static Panel.Tests.PanelFactory;

namespace Panel.Tests;

/// <summary>Jobs 1 to 7: sign-in, home, own account, system and client users, chats, notifications; the filters.</summary>
[Collection("panel")]
public class IdentitiesTests(PanelFactory factory)
{
    /// <summary>
    /// Columns asked of SystemUsers grids. Id is included so a row can be matched back to a user
    /// id.
    /// </summary>
    private static readonly string[] UserColumns = ["UserFullName", "UserName", "UserGroupName", "EMail", "IsActiveName", "UserGroupId", "Id"];

    /// <summary>
    /// Add payload with both passwords "secret1", so a user made here signs in with that until it
    /// is changed. UserGroupId is sent at both levels. clientId stays null for system users and is
    /// set for client users.
    /// </summary>
    private static object NewUser(string name, int group, int? clientId = null) => new
    {
        Password = "secret1", RePassword = "secret1", UserGroupId = group,
        User = new { UserFullName = name + " user", UserName = name, EMail = name + "@example.com", UserGroupId = group, LanguageId = 2, CalendarTypeId = 1, TimeZone = "UTC", IsActive = 1, ClientId = clientId }
    };

    private async Task<int> AddSystemUser(HttpClient admin, string name, int group)
    {
        Ok(await Post(admin, "/Identities/SystemUsers/Add", NewUser(name, group)));
        // Single throws if the user name is listed twice or not at all, so each test passes its
        // own name.
        return (int)(await Grid(admin, "/Identities/SystemUsers/Read", UserColumns)).Single(r => (string)r["UserName"] == name)["Id"];
    }

    /// <summary>
    /// Reads the user's full permission list, sets each IsActive to 1 or 0 from the predicate, and
    /// posts the whole list back. NotEmpty guards against a predicate applied to nothing, which
    /// would change nothing without failing.
    /// </summary>
    private static async Task SetPermissions(HttpClient admin, int userId, Func<JToken, bool> allowed)
    {
        var permissions = (JArray)Ok(await Get(admin, $"/Identities/SystemUserPermissions/Read?SystemUserId={userId}"));
        Assert.NotEmpty(permissions);
        foreach (var p in permissions) p["IsActive"] = allowed(p) ? 1 : 0;
        Ok(await Post(admin, "/Identities/SystemUserPermissions/Update", permissions));
    }

    [Fact] // job 1
    public async Task Sign_in_keep_alive_refresh_and_sign_out()
    {
        // An unsigned client, so the sign-in steps below start from no session.
        var client = factory.Client();
        var index = await client.GetAsync("/Account/Index?userCulture=en-US");
        Assert.Equal(HttpStatusCode.OK, index.StatusCode);
        // The userCulture query sets the culture cookie. "c%3Den-US" is the URL-encoded form of
        // "c=en-US".
        Assert.Contains(index.Headers.GetValues("Set-Cookie"), c => c.StartsWith(".AspNetCore.Culture=c%3Den-US"));
        // Before sign-in, "/" answers with a redirect rather than the page.
        Assert.Equal(HttpStatusCode.Redirect, (await client.GetAsync("/")).StatusCode);

        // Login returns a path, and "/" here means the sign-in succeeded.
        Assert.Equal("/", await Login(client, "admin", "admin123"));
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/")).StatusCode);
        Assert.Equal("Ok", (string)await Get(client, "/Account/KeepAlive"));
        Ok(await Post(client, "/Account/RefreshLogin"));

        var signOut = await client.GetAsync("/Account/SignOut");
        // Trims a trailing slash and drops "/Index", so "/Account", "/Account/" and
        // "/Account/Index" all pass.
        Assert.EndsWith("/Account", signOut.Headers.Location!.OriginalString.TrimEnd('/').Replace("/Index", ""));
        Assert.Equal(HttpStatusCode.Redirect, (await client.GetAsync("/")).StatusCode);
    }

    [Fact] // job 1: a failure turns the captcha on
    public async Task Wrong_password_then_captcha_is_required()
    {
        var client = factory.Client();
        // A failed sign-in returns a path under /Account instead of "/".
        Assert.StartsWith("/Account", await Login(client, "admin", "wrong-password"));
        // After one failure, the sign-in page carries a CaptchaText field.
        Assert.Contains("name=\"CaptchaText\"", await client.GetStringAsync("/Account/Index"));

        var captcha = await client.GetAsync("/Captcha/Get");
        Assert.Equal("image/gif", captcha.Content.Headers.ContentType!.MediaType);
        // The first six bytes of the body must be the GIF89a header, matching the image/gif
        // content type.
        Assert.StartsWith("GIF89a", System.Text.Encoding.ASCII.GetString(await captcha.Content.ReadAsByteArrayAsync(), 0, 6));

        // With a wrong captcha text even the right password fails, and "/" still redirects.
        Assert.StartsWith("/Account", await Login(client, "admin", "admin123", "00000x"));
        Assert.Equal(HttpStatusCode.Redirect, (await client.GetAsync("/")).StatusCode);
    }

    [Fact] // job 2
    public async Task Home_and_dashboard()
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Systems/Dashboard")).StatusCode);
        Assert.NotNull(Ok(await Get(admin, "/Systems/Dashboard/Read")));
    }

    [Fact] // job 3
    public async Task Own_password_language_and_calendar()
    {
        var admin = await factory.SignIn();
        // A group 1 user is made so its own settings can change without touching the admin
        // account.
        var id = await AddSystemUser(admin, "ownacct", 1);
        var user = await factory.SignIn("ownacct", "secret1");
        Ok(await Post(user, "/Identities/Users/ChangeCurrentUserLanguage", new { LanguageId = 1 }));
        Ok(await Post(user, "/Identities/Users/ChangeCurrentUserCalenderType", new { CalendarTypeId = 2 }));
        // A wrong current password must be refused before the correct one is accepted.
        Refused(await Post(user, "/Identities/Users/ChangeCurrentUserPassword", new { CurrentPassword = "nope12", NewPassword = "secret2", ReNewPassword = "secret2" }));
        Ok(await Post(user, "/Identities/Users/ChangeCurrentUserPassword", new { CurrentPassword = "secret1", NewPassword = "secret2", ReNewPassword = "secret2" }));

        var found = Ok(await Post(admin, "/Identities/SystemUsers/Find", new { Id = id }));
        // The admin's Find must show the language and calendar the user set for itself.
        Assert.Equal(1, (int)found["LanguageId"]);
        Assert.Equal(2, (int)found["CalendarTypeId"]);
        // Signing in with "secret2" is the check that the password change took effect.
        await factory.SignIn("ownacct", "secret2");
    }

    [Fact] // job 4
    public async Task System_users_add_read_find_update_password_permissions_delete()
    {
        var admin = await factory.SignIn();
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Identities/SystemUsers")).StatusCode);
        var id = await AddSystemUser(admin, "supporter1", 2);
        // ReadWithoutAdmin must list the new group 2 user.
        Assert.Contains(await Grid(admin, "/Identities/SystemUsers/ReadWithoutAdmin", UserColumns), r => (int)r["Id"] == id);

        var user = Ok(await Post(admin, "/Identities/SystemUsers/Find", new { Id = id }));
        user["UserFullName"] = "Changed Name";
        Ok(await Post(admin, "/Identities/SystemUsers/Update", user));
        Assert.Equal("Changed Name", (string)Ok(await Post(admin, "/Identities/SystemUsers/Find", new { Id = id }))["UserFullName"]);

        // ChangePassword names the user by both UserOrClientId and Username.
        Ok(await Post(admin, "/Identities/SystemUsers/ChangePassword", new { UserOrClientId = id, Username = "supporter1", Password = "secret9", RePassword = "secret9" }));
        var supporter = await factory.SignIn("supporter1", "secret9");
        // Before its permissions are narrowed, the supporter can Find its own record.
        Ok(await Post(supporter, "/Identities/SystemUsers/Find", new { Id = id }));

        // a new user holds every permission; one switched off through SystemUserPermissions is refused by the filter
        await SetPermissions(admin, id, p => (int)p["PermissionId"] != 1);
        Assert.Contains((JArray)Ok(await Get(admin, $"/Identities/SystemUserPermissions/Read?SystemUserId={id}")), p => (int)p["PermissionId"] == 1 && (int)p["IsActive"] == 0);
        // The refusal is specific: the same user can still Find provider 1.
        Refused(await Post(supporter, "/Identities/SystemUsers/Find", new { Id = id }));
        Ok(await Post(supporter, "/Partners/Providers/Find", new { Id = 1 }));

        // deactivated, the signed-in user's next request is sent to the sign-in page, not run
        user["IsActive"] = 0;
        Ok(await Post(admin, "/Identities/SystemUsers/Update", user));
        // A raw PostAsync is used because a redirect, not a JSON answer, is expected. The client
        // does not follow redirects, so the Redirect status itself is seen.
        var refused = await supporter.PostAsync("/Partners/Providers/Find", new StringContent("{\"Id\":1}", System.Text.Encoding.UTF8, "application/json"));
        Assert.Equal(HttpStatusCode.Redirect, refused.StatusCode);
        Assert.StartsWith("/Account/Index", refused.Headers.Location!.PathAndQuery);

        // its disallowed permissions hold the user: the exception filter answers for Delete
        Assert.Equal("Cannot delete due to dependencies", (string)(await Post(admin, "/Identities/SystemUsers/Delete", new[] { new { Id = id } }))["Message"]);
        // Switching every permission back on lets the same Delete succeed.
        await SetPermissions(admin, id, _ => true);
        Ok(await Post(admin, "/Identities/SystemUsers/Delete", new[] { new { Id = id } }));
        Assert.DoesNotContain(await Grid(admin, "/Identities/SystemUsers/Read", UserColumns), r => (int)r["Id"] == id);
    }

    [Fact] // job 5
    public async Task Client_users_add_read_find_update_password_permissions_delete()
    {
        var admin = await factory.SignIn();
        // The client users page and grid take the client id, 1, in the path.
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Identities/ClientUsers/Index/1")).StatusCode);
        // Group 4, bound to client 1; Find must then report ClientId 1.
        Ok(await Post(admin, "/Identities/ClientUsers/Add", NewUser("agent1", 4, 1)));
        string[] columns = ["UserFullName", "UserName", "EMail", "IsActiveName", "Id"];
        var id = (int)(await Grid(admin, "/Identities/ClientUsers/Read/1", columns)).Single(r => (string)r["UserName"] == "agent1")["Id"];

        var user = Ok(await Post(admin, "/Identities/ClientUsers/Find", new { Id = id }));
        Assert.Equal(1, (int)user["ClientId"]);
        user["UserFullName"] = "Agent Renamed";
        Ok(await Post(admin, "/Identities/ClientUsers/Update", user));
        // ReadActived takes an array of client ids. ReadForComboBox returns Value strings,
        // compared against id.ToString().
        Assert.Contains((JArray)Ok(await Post(admin, "/Identities/ClientUsers/ReadActived", new[] { 1 })), u => (string)u["UserFullName"] == "Agent Renamed");
        Assert.Contains((JArray)Ok(await Post(admin, "/Identities/ClientUsers/ReadForComboBox/1")), u => (string)u["Value"] == id.ToString());

        Ok(await Post(admin, "/Identities/ClientUsers/ChangePassword", new { UserOrClientId = id, Username = "agent1", Password = "secret8", RePassword = "secret8" }));
        var agent = await factory.SignIn("agent1", "secret8");
        // UnReadCount answers for the agent before any permission is switched off.
        Ok(await Post(agent, "/Identities/NotificationUsers/UnReadCount"));

        // switched off through ClientUserPermissions, the client-user filter refuses it
        var permissions = (JArray)Ok(await Get(admin, $"/Identities/ClientUserPermissions/Read?ClientUserId={id}"));
        Assert.NotEmpty(permissions);
        // Only permission 3 is switched off, and UnReadCount must then be refused.
        foreach (var p in permissions) p["IsActive"] = (int)p["PermissionId"] == 3 ? 0 : 1;
        Ok(await Post(admin, "/Identities/ClientUserPermissions/Update", permissions));
        Refused(await Post(agent, "/Identities/NotificationUsers/UnReadCount"));

        // All permissions are restored before the Delete, as with system users.
        foreach (var p in permissions) p["IsActive"] = 1;
        Ok(await Post(admin, "/Identities/ClientUserPermissions/Update", permissions));
        Ok(await Post(admin, "/Identities/ClientUsers/Delete", new[] { new { Id = id } }));
        Assert.DoesNotContain(await Grid(admin, "/Identities/ClientUsers/Read/1", columns), r => (int)r["Id"] == id);
    }

    [Fact] // job 6
    public async Task Client_user_and_support_chat()
    {
        var admin = await factory.SignIn();
        var client = await factory.SignIn("clientuser", "admin123");
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Identities/ClientUserChats")).StatusCode);
        // The client sends without naming a user. The admin's reply names the ClientUserId taken
        // from the chat list.
        Ok(await Post(client, "/Identities/ClientUserChatDetails/Add", new { Text = "Where is my ticket?", IsFileMessage = false }));
        // Single matches on LastMessage, so this text must be the last message of exactly one
        // chat.
        var chat = ((JArray)Ok(await Get(admin, "/Identities/ClientUserChats/Read"))).Single(c => (string)c["LastMessage"] == "Where is my ticket?");
        var clientUserId = (int)chat["ClientUserId"];
        Ok(await Post(admin, "/Identities/ClientUserChatDetails/Add", new { Text = "Sent by mail.", IsFileMessage = false, ClientUserId = clientUserId }));

        var messages = (JArray)Ok(await Get(admin, $"/Identities/ClientUserChatDetails/Read?Id={clientUserId}"));
        // The last two messages must be the question then the reply, in that order.
        Assert.Equal(["Where is my ticket?", "Sent by mail."], messages.TakeLast(2).Select(m => (string)m["Text"]));
        // On the client's side, the chat flag reads true after the support reply.
        Assert.True((bool)((JArray)Ok(await Get(client, "/Identities/ClientUserChats/Read"))).Single()["HasUnanwerdChat"]);
        // A message of a single space must be refused.
        Refused(await Post(client, "/Identities/ClientUserChatDetails/Add", new { Text = " ", IsFileMessage = false }));
    }

    [Fact] // job 7
    public async Task Notifications_sent_read_and_deleted()
    {
        var admin = await factory.SignIn();
        var client = await factory.SignIn("clientuser", "admin123");
        Assert.Equal(HttpStatusCode.OK, (await admin.GetAsync("/Identities/Notifications")).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("/Identities/NotificationUsers")).StatusCode);
        // A baseline count, so every later check compares against it rather than a fixed number.
        var unread = (int)Ok(await Post(client, "/Identities/NotificationUsers/UnReadCount"));

        // A public notification with an empty ClientIds list must still reach the seeded client
        // user.
        Ok(await Post(admin, "/Identities/Notifications/Add", new { Title = "Maintenance", Text = "Tonight 2am", IsPublicNotification = 1, ClientIds = new int[0] }));
        var sent = (await Grid(admin, "/Identities/Notifications/Read", ["Title", "Text", "SentDateTime", "CreatorUserFullName", "Id"])).First(n => (string)n["Title"] == "Maintenance");
        var receivers = (JArray)Ok(await Post(admin, "/Identities/Notifications/Find", new { Id = (int)sent["Id"] }))["NotificationUsers"];
        Assert.Contains(receivers, r => (string)r["ReceiverUserFullName"] == "Demo Client User");

        // the recipients list: a supporter with only this permission loads a client's users; a client user is refused them
        await SetPermissions(admin, await AddSystemUser(admin, "notifier", 2), p => (int)p["PermissionId"] == 18);
        // Value "2" is also the ReceiverUserId the test uses below for the client user.
        Assert.Contains((JArray)Ok(await Post(await factory.SignIn("notifier", "secret1"), "/Identities/ClientUsers/ReadForComboBox/1")), u => (string)u["Value"] == "2");
        Refused(await Post(client, "/Identities/ClientUsers/ReadForComboBox/1"));
        Refused(await Post(client, "/Identities/ClientUsers/ReadActived", new[] { 1 }));
        Assert.Equal(unread + 1, (int)Ok(await Post(client, "/Identities/NotificationUsers/UnReadCount")));

        var mine = (await Grid(client, "/Identities/NotificationUsers/Read", ["Title", "ReceiveDateTime", "SeenDateTime", "Status", "Id"])).First(n => (string)n["Title"] == "Maintenance");
        // Opening the notification with Find brings the unread count back to the baseline.
        Assert.Equal("Tonight 2am", (string)Ok(await Post(client, "/Identities/NotificationUsers/Find", new { Id = (int)mine["Id"] }))["Text"]);
        Assert.Equal(unread, (int)Ok(await Post(client, "/Identities/NotificationUsers/UnReadCount")));

        // sent again to one user, then withdrawn from them and deleted
        Ok(await Post(admin, "/Identities/NotificationUsers/Delete", new { Id = (int)mine["Id"] }));
        // Deleting the receipt and adding it again for user 2 makes it unread once more, giving
        // baseline + 1.
        Ok(await Post(admin, "/Identities/NotificationUsers/Add", new { ReceiverUserId = 2, NotificationId = (int)sent["Id"] }));
        Assert.Equal(unread + 1, (int)Ok(await Post(client, "/Identities/NotificationUsers/UnReadCount")));
        // Deleting the notification itself returns the count to the baseline.
        Ok(await Post(admin, "/Identities/Notifications/Delete", new[] { new { Id = (int)sent["Id"] } }));
        Assert.DoesNotContain(await Grid(admin, "/Identities/Notifications/Read", ["Title", "Id"]), n => (int)n["Id"] == (int)sent["Id"]);
        Assert.Equal(unread, (int)Ok(await Post(client, "/Identities/NotificationUsers/UnReadCount")));
    }

    [Fact] // job 4: the group and permission filters
    public async Task Filters_refuse_users_without_group_or_permission()
    {
        var admin = await factory.SignIn();
        // Every permission is switched off for this group 2 user.
        await SetPermissions(admin, await AddSystemUser(admin, "noperms", 2), _ => false);
        var supporter = await factory.SignIn("noperms", "secret1");
        var noAccess = await Post(supporter, "/Partners/Providers/Find", new { Id = 1 });
        Refused(noAccess);
        // The AddOrUpdate refusal must have the same body text as the Find refusal. Its Id is
        // passed through EncriptWithDESAlgoritm(false).
        Assert.Equal(noAccess.ToString(), (await Post(supporter, "/Bookings/Requests/AddOrUpdate", new { Id = "1".EncriptWithDESAlgoritm(false) })).ToString());
        Refused(await Post(supporter, "/Identities/SystemUsers/Add", NewUser("sneaky", 1)));

        var clientUser = await factory.SignIn("clientuser", "admin123");
        // A client user must be refused a system user lookup as well.
        Refused(await Post(clientUser, "/Identities/SystemUsers/Find", new { Id = 1 }));
    }
}
