/*
 * Resolves separator-delimited paths by scanning the split pieces backwards: '.' parts are dropped
 * and each '..' cancels the nearest preceding ordinary part. That one reversed scan backs the
 * normalized path, the final part and the directory part. Path stores a normalized value that ends
 * in a separator whenever it isn't empty.
 */
namespace Pelnerix.GameConsole
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class PathHandler
    {
        private readonly char m_pathSeparator;

        private readonly bool m_caseSensitive;

        private string m_path = string.Empty;

        public PathHandler(char pathSeparator = '/', bool caseSensitive = true)
        {
            this.m_pathSeparator = pathSeparator;
            this.m_caseSensitive = caseSensitive;
        }

        public char PathSeparator
        {
            get
            {
                return this.m_pathSeparator;
            }
        }

        public bool CaseSensitive
        {
            get
            {
                return this.m_caseSensitive;
            }
        }

        public string Path
        {
            get
            {
                return this.m_path;
            }

            set
            {
                // For example, setting 'net/../quest' normalizes to 'quest' and then becomes
                // 'quest/'; an empty result stays empty, which stands for the root.
                this.m_path = this.NormalizePath(value);
                if (this.m_path.Length > 0 && this.m_path.LastOrDefault() != this.m_pathSeparator)
                {
                    this.m_path += this.m_pathSeparator;
                }
            }
        }

        public string FileName(string path)
        {
            // Parts are yielded in reverse order, so the first element is the final path part that
            // survived.
            var fileNameIt = NormalizePathReverse(path, this.m_pathSeparator);
            return fileNameIt.FirstOrDefault();
        }

        public IEnumerable<string> Directories(string path)
        {
            var allParts = NormalizePathReverse(path, this.m_pathSeparator);
            // Every surviving part, the last one included, in forward order.
            return allParts.Reverse();
        }

        public string Directory(string path)
        {
            var parts = NormalizePathReverse(path, this.m_pathSeparator);
            // Drops the final part and rejoins the rest: 'network/lag' gives 'network', and a
            // single part gives an empty string.
            var directories = string.Join(this.m_pathSeparator.ToString(), parts.Skip(1).Reverse().ToArray());
            return directories;
        }

        public string NormalizePath(string path)
        {
            var parameter = NormalizePathReverse(path, this.m_pathSeparator);
            var normalized = string.Join(this.m_pathSeparator.ToString(), parameter.Reverse().ToArray());
            return normalized;
        }

        private static IEnumerable<string> NormalizePathReverse(string path, char separator)
        {
            // Scanning from the end, a '..' raises the skip count and the next ordinary part
            // consumes it. For 'a/b/../c' the scan yields 'c', skips 'b', then yields 'a'. Any
            // '..' beyond the first part is simply dropped, and empty pieces from doubled or
            // trailing separators are kept.
            var parts = path.Split(separator);

            var skip = 0;
            for (var i = parts.Length - 1; i >= 0; i--)
            {
                if (parts[i] == ".")
                {
                    continue;
                }

                if (parts[i] == "..")
                {
                    ++skip;
                }
                else if (skip > 0)
                {
                    --skip;
                }
                else
                {
                    yield return parts[i];
                }
            }
        }
    }
}
