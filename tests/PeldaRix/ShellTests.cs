using Xunit;

namespace Tests.PeldaRix
{
    [Collection("DataLayer")]
    public class ShellTests
    {
        [Fact]
        public void LessonDownloadsAndItsContentIsDeleted()
        {
            ShellJobs.InBin(nameof(ShellJobs.LessonDownloadsAndItsContentIsDeleted));
        }

        [Fact]
        public void EditionIsInstalledUpdatedAndUninstalled()
        {
            ShellJobs.InBin(nameof(ShellJobs.EditionIsInstalledUpdatedAndUninstalled));
        }
    }
}
