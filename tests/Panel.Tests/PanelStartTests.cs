using Microsoft.AspNetCore.Mvc.Testing;

namespace Panel.Tests;

public class PanelStartTests : IClassFixture<WebApplicationFactory<Program>>
{
    private readonly WebApplicationFactory<Program> _factory;

    public PanelStartTests(WebApplicationFactory<Program> factory) => _factory = factory;

    [Fact]
    public async Task Host_starts_and_answers()
    {
        var response = await _factory.CreateClient().GetAsync("/");
        Assert.NotNull(response);
    }
}
