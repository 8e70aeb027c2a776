/*
 * Reference-counts users of each page's content, so the loader loads a page on its first use and
 * unloads it when the last user releases it. BeginUsingPageContent increments the count and
 * returns a disposable whose disposal calls ReleasePageContent to decrement it. For example, two
 * users of page P load it once (counts 1, 2), and unloading happens only after both dispose.
 */
using System;
using System.Collections.Generic;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Utilities;

namespace Telerik.Windows.Documents.Fixed.FormatProviders.Old.Pdf.PdfReader
{
    class PagesCacheManager
    {
        private readonly IPageContentLoader contentLoader;
        private readonly Dictionary<RadFixedPage, int> pageToLoadingRequestsCount;
        private readonly object lockObject;

        public PagesCacheManager(IPageContentLoader contentLoader)
        {
            this.lockObject = new object();
            this.contentLoader = contentLoader;
            this.pageToLoadingRequestsCount = new Dictionary<RadFixedPage, int>();
        }

        public IDisposable BeginUsingPageContent(RadFixedPage page)
        {
            lock (this.lockObject)
            {
                int loadingRequestsCount;
                // A page with no entry counts as zero users; entries stay in the map after
                // dropping back to zero.
                if (!this.pageToLoadingRequestsCount.TryGetValue(page, out loadingRequestsCount))
                {
                    loadingRequestsCount = 0;
                }

                if (loadingRequestsCount == 0)
                {
                    // Loading inside the lock keeps a concurrent caller from seeing a count above
                    // zero before the content is loaded.
                    this.contentLoader.LoadPageContent(page);
                }

                this.pageToLoadingRequestsCount[page] = loadingRequestsCount + 1;
            }

            return new DisposableObject(() => this.ReleasePageContent(page));
        }

        void ReleasePageContent(RadFixedPage page)
        {
            lock (this.lockObject)
            {
                // Requires a prior BeginUsingPageContent for this page, otherwise the indexer
                // throws KeyNotFoundException.
                this.pageToLoadingRequestsCount[page]--;
                if (this.pageToLoadingRequestsCount[page] == 0)
                {
                    this.contentLoader.UnloadPageContent(page);
                }
            }
        }
    }
}
