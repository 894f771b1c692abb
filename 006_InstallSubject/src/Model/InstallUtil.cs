/*
 * Declares an empty InstallUtil class that has no members.
 */
namespace InstallSubject.Model
{
    class InstallUtil
    {
    }
}
