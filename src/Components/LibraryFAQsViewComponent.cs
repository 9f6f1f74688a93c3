/*
 * Renders a portal widget that lists up to three published FAQs of one type for the tenant's root
 * app. InvokeAsync first runs the base Process on the module model string. It then resolves the
 * view path from that result and queries the repository. Finally it maps the processed module data
 * onto the model holding the list, so the view receives both.
 */
using Microsoft.AspNetCore.Mvc;
using Weikio.PluginFramework.Abstractions;
using System;
using System.Threading.Tasks;
using GALREVAN.OPACModules.LibraryFAQs.Models;
using GALREVAN.Dictionary.Business;
using GALREVAN.Dictionary.Models;
using GALREVAN.Framework.Common;
using System.Linq;
using GALREVAN.Framework.MvcModules;
using GALREVAN.PortalModules.Base.Business;

namespace GALREVAN.OPACModules.LibraryFAQs.Components;
public class LibraryFAQsViewComponent : BaseModuleComponent {
    private readonly IFaQsRepository _faqRepository;
    private readonly TenantSettings _tenantSetting;

    public LibraryFAQsViewComponent(IFaQsRepository faqRepository, IServiceProvider serviceProvider, 
                        IPluginCatalog pluginCatalog, IPortalSettingService portalSettingService,
                        TenantSettings tenantSetting)
        : base(serviceProvider, pluginCatalog, portalSettingService, tenantSetting) {
        _faqRepository = faqRepository;
        _tenantSetting = tenantSetting;
    }

    public override async Task<IViewComponentResult> InvokeAsync(string moduleViewModel) {
        var viewData = await Process(moduleViewModel);

        string viewPath = GetViewPath<ModuleViewModel>(viewData, "LibraryFAQs", "LibraryFAQs.cshtml");
        
        // Page 1 with PageSize 3 yields at most the first three matches, scoped by the tenant's
        // RootAppId.
        var result = await _faqRepository.GetAllAsync(_tenantSetting.RootAppId, new FaqQueryModel {
                                            CurrentPage = 1, PageSize = 3,
                                            Type = "digital-library-lookup", IsPublished = true
                                    });

        var FAQs = new FAQsViewModel {
            FAQs = result.Content.ToList()
        };

        // The returned instance is used, and mapping runs only after FAQs is filled.
        FAQs = AutoMapperUtils.AutoMap<ModuleViewModel, FAQsViewModel>(viewData, FAQs);        

        return View<FAQsViewModel>(viewPath, FAQs);
    }
}
