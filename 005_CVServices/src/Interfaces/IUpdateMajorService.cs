/*
 * Declares detection of previously installed major versions, returned as ints, and an upgrade to a
 * given major version that returns a MajorUpgradeResult.
 */
using System.Collections.Generic;
using CV.Core.Models;

namespace CV.Services.Interfaces
{
    public interface IUpdateMajorService
    {
        bool IsPreviousVersionInstalled();
        MajorUpgradeResult UpgradeVersion(int toMajorVersion);
        List<int> GetMajorPreviousVersionInstalled();
    }
}
