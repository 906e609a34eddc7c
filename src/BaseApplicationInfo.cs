using Sage.PL.App.Interfaces.Enums;
using Symfonia.Common.Defs;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Sage.PL.App.Interfaces
{
    public abstract class BaseApplicationInfo : IApplicationInfo, IProductLineInfo
    {
        public virtual string CompanyName => "Sage";

        public virtual string CompanyUrl => "www.vendor.example";

        public virtual string ProductName
        {
            get
            {
                var attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), true);
                // With no AssemblyTitleAttribute on the entry assembly the name is empty, and the
                // combined names then end with a trailing space.
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }

                return ((AssemblyTitleAttribute)attributes[0]).Title;
            }
        }

        public virtual string ProductNameWithLine => string.Join(" ", new string[]
        {
            this.ProductLineName,
            this.ProductName,
        });

        public virtual string ProductNameWithLineAndCompany => string.Join(" ", new string[]
        {
            this.CompanyName,
            this.ProductNameWithLine,
        });

        public virtual string ProductNameWithLineAndCompanyAndVersion => string.Join(" ", new object[]
        {
            this.ProductNameWithLineAndCompany,
            this.ProductVersion,
        });

        /// <summary>
        /// The file version string is parsed as System.Version, so a missing or non-numeric file
        /// version makes this getter throw.
        /// </summary>
        public virtual System.Version ProductVersion => new System.Version(FileVersionInfo.GetVersionInfo(Assembly.GetEntryAssembly().Location).FileVersion);

        public virtual string Copyright
        {
            get
            {
                var attributes = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), true);
                if (attributes.Length == 0)
                {
                    return string.Empty;
                }

                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        /// <summary>
        /// Each access returns a new empty list, so entries a caller adds are not kept; overrides
        /// provide real entries.
        /// </summary>
        public virtual List<string> OuterCopyrights => new List<string>();

        public virtual AppDistribution Distribution => AppDistribution.Beta;

        public abstract string ModuleCode { get; }

        public abstract SageProductLine ProductLine { get; }

        public virtual string ProductLineName => this.ProductLine.GetDescription();

    }
}
