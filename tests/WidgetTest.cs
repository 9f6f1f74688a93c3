/*
 * Starts the app in memory, requests the root with a module titled Help, and checks the heading
 * and FAQ questions in the HTML.
 */
using Microsoft.AspNetCore.Mvc.Testing;
using System.Text.RegularExpressions;

[TestClass]
public class WidgetTest {
    [TestMethod]
    public async Task ShowsModuleDataAndFirstThreeMatchingFAQs() {
        var html = await new WebApplicationFactory<Program>().CreateClient()
            .GetStringAsync("/?module={\"Title\":\"Help\"}");
        StringAssert.Contains(html, "<h2>Help</h2>");
        // X1 to X3 each differ from Q1 to Q4 in app, type or published flag; Q4 must be cut off.
        CollectionAssert.AreEqual(new[] { "Q1", "Q2", "Q3" },
            Regex.Matches(html, "<dt>(.*)</dt>").Select(m => m.Groups[1].Value).ToArray());
    }
}
