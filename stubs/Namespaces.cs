// Stand-ins for the Prime31 plug-in and MiniJSON namespaces that OpenFeintFacade_iOS imports;
// nothing in them is called, so they hold no code.
namespace Prime31 { static class Empty { } }
namespace MiniJSON { static class Empty { } }
