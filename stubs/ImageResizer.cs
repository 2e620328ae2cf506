// Stand-in for ImageResizer, the third-party image-resizing library that
// src/VesyWebServer/Pages/PagesIndex.cs imports; no registry here serves it.
// The sources call nothing of it, so only its namespace is declared.
namespace ImageResizer
{
}
