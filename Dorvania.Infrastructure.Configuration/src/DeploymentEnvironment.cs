namespace Dorvania.Infrastructure.Configuration
{
    /// <summary>
    /// Possible environments to deploy to.
    /// </summary>
    public enum DeploymentEnvironment
    {
        /// <summary>The unknown</summary>
        Unknown,

        /// <summary>The local</summary>
        Local,

        /// <summary>The integration</summary>
        Integration,

        /// <summary>The staging</summary>
        Staging,

        /// <summary>The production</summary>
        Production,

        /// <summary>The user acceptance testing</summary>
        Uat
    }
}
