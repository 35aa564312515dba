// Stand-in for the runtime's namespaces that the procedures import and use nothing from. A
// namespace with no types exists only in the assembly that declares it, so src/ compiles this
// file too.
namespace GeneXus.Reorg { }
namespace GeneXus.Resources { }
namespace GeneXus.XML { }
namespace GeneXus.Http { }
