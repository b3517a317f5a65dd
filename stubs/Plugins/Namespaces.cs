// Stand-in for the namespaces Initialize, Initialize.Login and Initialize.LogicArgs that five scripts import; no type of them is used.
namespace Initialize { internal class Placeholder { } }
namespace Initialize.Login { internal class Placeholder { } }
namespace Initialize.LogicArgs { internal class Placeholder { } }
