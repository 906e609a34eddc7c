using System.Collections.Generic;
using Sage.PL.App.Interfaces.Enums;

namespace Sage.PL.App.Interfaces
{
    public interface IApplicationInfo : IProductLineInfo
    {
        string CompanyName { get; }

        string ProductName { get; }

        string CompanyUrl { get; }

        string ProductNameWithLine { get; }

        string ProductNameWithLineAndCompany { get; }

        string ProductNameWithLineAndCompanyAndVersion { get; }

        string ModuleCode { get; }

        string Copyright { get; }

        List<string> OuterCopyrights { get; }

        System.Version ProductVersion { get; }

        AppDistribution Distribution { get; }
    }
}
