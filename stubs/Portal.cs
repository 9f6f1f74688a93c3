// Stand-ins for the portal that loads this module and hands these types in, and a minimal portal
// that renders the widget at /?module={"Title":"..."}.
using GALREVAN.Dictionary.Business;
using GALREVAN.Dictionary.Entities;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using GALREVAN.PortalModules.Base.Business;
using Mapster;
using Microsoft.AspNetCore.Mvc;
using System.Text.Json;
using Weikio.PluginFramework.Abstractions;

var t = "digital-library-lookup";
var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllersWithViews();
builder.Services.AddSingleton<IPluginCatalog, Portal>().AddSingleton<IPortalSettingService, Portal>()
    .AddSingleton(new TenantSettings { RootAppId = 1 })
    .AddSingleton<IFaQsRepository>(new MemoryFaQsRepository([new(1, "x", true, "X1", ""),
        new(1, t, false, "X2", ""), new(2, t, true, "X3", ""), new(1, t, true, "Q1", "A1"),
        new(1, t, true, "Q2", "A2"), new(1, t, true, "Q3", "A3"), new(1, t, true, "Q4", "A4")]));
var app = builder.Build();
app.MapGet("/", (HttpContext c, string module) => new ViewComponentResult {
    ViewComponentName = "LibraryFAQs", Arguments = new { moduleViewModel = module }
}.ExecuteResultAsync(new(c, new(), new())));
app.Run();

class Portal : IPluginCatalog, IPortalSettingService { }

class MemoryFaQsRepository(List<QuestionAnswer> faqs) : IFaQsRepository {
    public Task<Page<QuestionAnswer>> GetAllAsync(int appId, FaqQueryModel q) =>
        Task.FromResult(new Page<QuestionAnswer>(faqs
            .Where(f => f.AppId == appId && f.Type == q.Type && f.IsPublished == q.IsPublished)
            .Skip((q.CurrentPage - 1) * q.PageSize).Take(q.PageSize)));
}

namespace Weikio.PluginFramework.Abstractions { public interface IPluginCatalog { } }

namespace GALREVAN.PortalModules.Base.Business { public interface IPortalSettingService { } }

namespace GALREVAN.Framework.Common {
    public class TenantSettings { public int RootAppId { get; set; } }

    public static class AutoMapperUtils {
        public static TD AutoMap<TS, TD>(TS source, TD destination) => source.Adapt(destination);
    }
}

namespace GALREVAN.Framework.MvcModules {
    public class ModuleViewModel { public string Title { get; set; } }

    public abstract class BaseModuleComponent : ViewComponent {
        public BaseModuleComponent(IServiceProvider s, IPluginCatalog c, IPortalSettingService p, TenantSettings t) { }

        public abstract Task<IViewComponentResult> InvokeAsync(string moduleViewModel);

        public Task<ModuleViewModel> Process(string module) =>
            Task.FromResult(JsonSerializer.Deserialize<ModuleViewModel>(module));

        public string GetViewPath<T>(T data, string module, string view) => $"~/Views/{module}/{view}";
    }
}

namespace GALREVAN.Dictionary.Entities {
    public record QuestionAnswer(int AppId, string Type, bool IsPublished, string Question, string Answer);
}

namespace GALREVAN.Dictionary.Models {
    public class FaqQueryModel {
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public string Type { get; set; }
        public bool IsPublished { get; set; }
    }

    public record Page<T>(IEnumerable<T> Content);
}

namespace GALREVAN.Dictionary.Business {
    public interface IFaQsRepository { Task<Page<QuestionAnswer>> GetAllAsync(int appId, FaqQueryModel query); }
}
