/*
 * Declares an internal page class whose only constructor does nothing, so creating one has no side
 * effects.
 */
using System.Web;
using System.Web.Security;
using System.Timers;
using VesyWebServerNamespace;
using ScalesDbAccess;
using ImageResizer;
using Resulthelper;

namespace VesyWebServer.Pages
{
    class PagesIndex
    {
        public PagesIndex()
		{
        }
    }
}
