/*
 * Deletes directories in three ways: plain wrappers that return a bool and print errors to the
 * console, SafeDeleteDirectory, which checks the path, clears a read-only flag and maps each
 * exception type to a message, and RetryDeleteDirectoryAsync, which repeats SafeDeleteDirectory
 * with a pause between tries.
 */
namespace WeltaRia
{
    internal class DirectoryManager
    {
        public static bool DeleteDirectory(string path)
        {
            try
            {
                // Without the recursive flag, a non-empty directory makes Directory.Delete throw
                // IOException, which is caught and reported as false.
                Directory.Delete(path);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine($"Error deleting directory: {e.Message}");
                return false;
            }
        }

        public static bool DeleteDirectoryWithContents(string path)
        {
            try
            {
                Directory.Delete(path, true); // recursive = true
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine($"Error deleting directory: {e.Message}");
                return false;
            }
        }
        public static (bool success, string message) SafeDeleteDirectory(string path, bool recursive = true)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(path))
                {
                    return (false, "Directory path is empty or null");
                }

                if (!Directory.Exists(path))
                {
                    return (false, "Directory does not exist");
                }

                // Remove readonly attributes
                var dirInfo = new DirectoryInfo(path);
                // Only the top directory's read-only attribute is cleared; files and
                // subdirectories inside keep theirs.
                if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    dirInfo.Attributes &= ~FileAttributes.ReadOnly;
                }

                Directory.Delete(path, recursive);
                return (true, "Directory deleted successfully");
            }
            catch (UnauthorizedAccessException)
            {
                return (false, "Access denied - insufficient permissions");
            }
            catch (System.Security.SecurityException)
            {
                return (false, "Security error - cannot access directory");
            }
            catch (DirectoryNotFoundException)
            {
                return (false, "Directory not found");
            }
            catch (IOException ex)
            {
                return (false, $"IO Error: Directory might be in use. {ex.Message}");
            }
            catch (Exception ex)
            {
                return (false, $"Unexpected error: {ex.Message}");
            }
        }

        public static async Task<(bool success, string message)> RetryDeleteDirectoryAsync(string path, int maxAttempts = 3, int delayMs = 1000)
        {
            for (int attempt = 1; attempt <= maxAttempts; attempt++)
            {
                // Uses the default recursive = true, so contents go too. Only the per-attempt
                // result is checked and its message is dropped, so a directory removed by someone
                // else between attempts reads as "Does not exist" failures.
                var result = SafeDeleteDirectory(path);
                if (result.success)
                {
                    return (true, $"Directory deleted on attempt {attempt}");
                }

                // With maxAttempts 3 and delayMs 1000 there are at most two waits, about 2
                // seconds, and none after the last failure; maxAttempts of 0 or less skips the
                // loop and fails at once.
                if (attempt < maxAttempts)
                {
                    await Task.Delay(delayMs);
                }
            }

            return (false, $"Failed to delete directory after {maxAttempts} attempts");
        }
    }
}
