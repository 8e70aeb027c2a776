/*
 * Schedules background pre-rendering of pages next to the visible ones into bitmaps that go to the
 * viewer's page cache. A WinForms timer ticks every 10 ms and, when no foreground renderer is
 * active and fewer pre-renderers run than one less than the processor count (at least one), picks
 * the nearest uncached page and starts a BackgroundWorker for it. FixedPageRenderers report start
 * and finish here, and a foreground start cancels and forgets every pending pre-render. The
 * completion handler caches the bitmap and refreshes the page element, and pages are tracked by
 * worker while in flight.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Content;
using Telerik.WinControls.PdfViewer;
using Color = Telerik.Windows.Documents.Fixed.Model.Data.Color;

namespace Telerik.WinControls.UI
{
    internal class FixedPagePreRenderer : IDisposable
    {
        /// <summary>
        /// A WinForms timer, so its Tick, and therefore every worker start, runs on the UI thread.
        /// </summary>
        Timer renderingTimer;
        List<FixedPageRenderer> workingRenderers;
        List<FixedPageRenderer> workingPreRenderers;
        /// <summary>
        /// Pages with a worker in flight. Entries are removed on success or error, and all at once
        /// by CancelAll; a cancelled completion leaves the dictionary untouched.
        /// </summary>
        Dictionary<RadFixedPage, BackgroundWorker> preRenderedPages;
        bool enabled = true;
        RadPdfViewerElement owner;
        /// <summary>
        /// The foreground and background renderer lists each have their own lock, since renderers
        /// register from worker threads.
        /// </summary>
        readonly object renderersLockObj;
        readonly object introLockObj;

        /// <summary>
        /// Disabling stops the timer, but enabling does not restart it; Start has to be called
        /// again.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                if (!value)
                {
                    this.Stop();
                }

                this.enabled = value;
            }
        }

        public FixedPagePreRenderer(RadPdfViewerElement owner)
        {
            this.workingRenderers = new List<FixedPageRenderer>();
            this.workingPreRenderers = new List<FixedPageRenderer>();
            this.preRenderedPages = new Dictionary<RadFixedPage, BackgroundWorker>();
            this.renderersLockObj = new object();
            this.introLockObj = new object();
            this.owner = owner;
            this.renderingTimer = new Timer();
            this.renderingTimer.Interval = 10;
            this.renderingTimer.Tick += this.renderingTimer_Tick;
        }

        internal bool IsBeingRendered(RadFixedPage page)
        {
            return this.preRenderedPages.ContainsKey(page);
        }

        /// <summary>
        /// A foreground renderer cancels all background pre-renders before registering, so it does
        /// not compete with them for the document.
        /// </summary>
        internal void RegisterRendererStarted(FixedPageRenderer renderer)
        {
            if (renderer.IsPreRenderer)
            {
                lock (this.introLockObj)
                {
                    this.workingPreRenderers.Add(renderer);
                }
            }
            else
            {
                lock (this.renderersLockObj)
                {
                    this.CancelAll();
                    this.workingRenderers.Add(renderer);
                }
            }
        }

        internal void RegisterRendererFinished(FixedPageRenderer renderer)
        {
            if (renderer.IsPreRenderer)
            {
                lock (this.introLockObj)
                {
                    this.workingPreRenderers.Remove(renderer);
                }
            }
            else
            {
                lock (this.renderersLockObj)
                {
                    this.workingRenderers.Remove(renderer);
                }
            }
        }

        /// <summary>
        /// Starts at most one pre-render per tick. Example limits: 8 processors allow up to 7
        /// concurrent pre-renders, while 1 or 2 processors allow 1.
        /// </summary>
        void renderingTimer_Tick(object sender, EventArgs e)
        {
            if (this.owner.Document != null && this.workingRenderers.Count == 0 && 
                this.workingPreRenderers.Count < Math.Max(1, Environment.ProcessorCount - 1) &&
                this.owner.ViewElement.Children.Count > 0)
            {
                RadFixedPage pageToRender = this.FindPageToRender();
                if (pageToRender != null)
                {
                    // Pages whose scaled area exceeds 14,400,000 pixels are skipped; for example
                    // an 800 by 600 page at scale 2 gives 1,920,000 and is rendered, but at scale
                    // 6 gives 17,280,000 and is not. The page is not recorded, so the next tick
                    // finds it again.
                    if (pageToRender.ActualWidth * pageToRender.ActualHeight *
                        this.owner.ScaleFactor * this.owner.ScaleFactor >
                        10 * 1440 * 1000)
                    {
                        return;
                    }
                    BackgroundWorker rendererWorker = new BackgroundWorker();
                    rendererWorker.WorkerSupportsCancellation = true;
                    // The page is recorded before the worker starts so FindPageToRender and
                    // IsBeingRendered skip it from now on.
                    this.preRenderedPages.Add(pageToRender, rendererWorker);
                    rendererWorker.DoWork += this.rendererWorker_DoWork;
                    rendererWorker.RunWorkerCompleted += this.rendererWorker_RunWorkerCompleted;

                    rendererWorker.RunWorkerAsync(pageToRender);
                }
            }
        }

        void rendererWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker activeWorker = (BackgroundWorker)sender;

            // Cancelled workers were already removed by CancelAll, so there is nothing to clean
            // up.
            if (activeWorker.CancellationPending || e.Cancelled)
            {
                return;
            }

            if (e.Error != null)
            {
                // The failed worker's entry is found by value and removed so the page can be
                // chosen again later.
                foreach (KeyValuePair<RadFixedPage, BackgroundWorker> pair in this.preRenderedPages)
                {
                    if (pair.Value == activeWorker)
                    {
                        this.preRenderedPages.Remove(pair.Key);
                        break;
                    }
                }

                return;
            }

            if (!(e.Result is KeyValuePair<RadFixedPage, Image>))
            {
                return;
            }

            KeyValuePair<RadFixedPage, Image> pagePreRendered =
                (KeyValuePair<RadFixedPage, Image>)e.Result;

            // CachePage receives the bitmap before it is disposed; the page's element, if one is
            // currently shown, is resynchronized and repainted.
            this.owner.CachePage(pagePreRendered.Key, pagePreRendered.Value);
            pagePreRendered.Value.Dispose();
            RadFixedPageElement elementRendered = this.owner.GetElement(pagePreRendered.Key);
            if (elementRendered != null)
            {
                elementRendered.Synchronize();
                elementRendered.Invalidate();
            }
            this.preRenderedPages.Remove(pagePreRendered.Key);            
        }

        /// <summary>
        /// Runs on the worker thread and hands the page and bitmap back through e.Result for the
        /// completion handler.
        /// </summary>
        void rendererWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker activeWorker = (BackgroundWorker)sender;
            if (activeWorker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            RadFixedPage rightPage = e.Argument as RadFixedPage;

            // The page content is held in use by the document's cache manager for the whole
            // drawing.
            using (rightPage.InternalRadFixedPage.Document.PublicDocument.CacheManager.BeginUsingPageContent(rightPage))
            {
                // Bitmap size is the page's actual size times the viewer scale, truncated to whole
                // pixels, and the Graphics is scaled by the same factor so the renderer draws in
                // page units.
                var rendered = new Bitmap((int)(rightPage.ActualWidth * this.owner.ScaleFactor), (int)(rightPage.ActualHeight * this.owner.ScaleFactor));
                using (Graphics g = Graphics.FromImage(rendered))
                {
                    g.ScaleTransform(this.owner.ScaleFactor, this.owner.ScaleFactor);
                    // Created as a pre-renderer with this worker, so the tick's concurrency check
                    // counts it and cancellation stops its drawing.
                    FixedPageRenderer renderer = new FixedPageRenderer(this.owner, true, sender as BackgroundWorker);
                    lock (renderer)
                    {
                        renderer.DrawPage(
                            rightPage.InternalRadFixedPage.Content,
                            g,
                            rightPage.InternalRadFixedPage.TransformMatrix,
                            rightPage.InternalRadFixedPage.Annotations);
                    }
                }
                // A bitmap drawn for a cancelled worker is released here, since its completion
                // handler may have been detached.
                if (activeWorker.CancellationPending)
                {
                    rendered.Dispose();
                    e.Cancel = true;
                }
                else
                {
                    e.Result = new KeyValuePair<RadFixedPage, Image>(rightPage, rendered);
                }
            }
        }

        /// <summary>
        /// Looks for the nearest page not in flight and not cached, alternating forward past the
        /// last visible page and backward before the first. With PageNo counted from 1, visible
        /// pages 5 to 7 make step 0 check Pages[7] (page 8) and then Pages[3] (page 4).
        /// </summary>
        RadFixedPage FindPageToRender()
        {
            int firstPageNo = int.MaxValue;
            int lastPageNo = 0;
            foreach (RadElement element in this.owner.ViewElement.Children)
            {
                RadFixedPageElement pageElem = element as RadFixedPageElement;
                if (pageElem != null)
                {
                    firstPageNo = Math.Min(firstPageNo, pageElem.Page.PageNo);
                    lastPageNo = Math.Max(lastPageNo, pageElem.Page.PageNo);
                }
            }

            // Steps per direction derive from the spare cache capacity; for example capacity 20
            // with 3 visible elements gives ((17 / 2 + 1) / 2) + 1 = 5.
            int pagesPerDirToPreRender = ((this.owner.GetCacheCapacity() - this.owner.ViewElement.Children.Count) / 2 + 1) / 2 + 1;

            for (int i = 0; i < pagesPerDirToPreRender; i++)
            {
                RadFixedPage result = null;

                bool checkedport = false;
                if (this.owner.Document.Pages.Count > lastPageNo + i)
                {
                    if (!this.preRenderedPages.ContainsKey(this.owner.Document.Pages[lastPageNo + i]) &&
                        !this.owner.IsPageCached(this.owner.Document.Pages[lastPageNo + i]))
                    {
                        result = this.owner.Document.Pages[lastPageNo + i];
                    }

                    checkedport = true;
                    if (result != null)
                    {
                        return result;
                    }
                }

                if (firstPageNo - 2 - i >= 0)
                {
                    if (!this.preRenderedPages.ContainsKey(this.owner.Document.Pages[firstPageNo - 2 - i]) &&
                        !this.owner.IsPageCached(this.owner.Document.Pages[firstPageNo - 2 - i]))
                    {
                        result = this.owner.Document.Pages[firstPageNo - 2 - i];
                    }
                    
                    checkedport = true;
                    if (result != null)
                    {
                        return result;
                    }
                }

                // When neither direction has an index left in range, no later step can find one,
                // so the search ends.
                if (!checkedport)
                {
                    return null;
                }
            }

            return null;
        }

        internal void Start()
        {
            if (!this.Enabled)
            {
                return;
            }

            this.renderingTimer.Start();
        }

        internal void Stop()
        {
            this.renderingTimer.Stop();
        }

        /// <summary>
        /// Detaching both handlers means a cancelled worker's result is never reported, and DoWork
        /// then disposes its own bitmap. Clearing the dictionary lets the same pages be picked
        /// again.
        /// </summary>
        internal void CancelAll()
        {
            foreach (KeyValuePair<RadFixedPage, BackgroundWorker> keyValuePair in this.preRenderedPages)
            {
                keyValuePair.Value.CancelAsync();
                keyValuePair.Value.RunWorkerCompleted -= this.rendererWorker_RunWorkerCompleted;
                keyValuePair.Value.DoWork -= this.rendererWorker_DoWork;
            }
            this.preRenderedPages.Clear();
        }

        /// <summary>
        /// Only the timer is disposed; workers already running continue until they finish.
        /// </summary>
        public void Dispose()
        {
            this.renderingTimer.Dispose();
        }
    }
}

#pragma warning restore 1591
