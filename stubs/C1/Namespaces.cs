// Stands in for ComponentOne namespaces that the program imports but takes nothing from.
namespace C1.Win.C1Chart.Extended { internal class NamespaceAnchor { } }
namespace C1.Win.C1Chart.Gauge { internal class NamespaceAnchor { } }
namespace C1.Win.C1FlexGrid { internal class NamespaceAnchor { } }
namespace C1.Win.C1List { internal class NamespaceAnchor { } }
namespace C1.Win.C1List.ItemRenderers { internal class NamespaceAnchor { } }
namespace C1.Win.C1Ribbon { internal class NamespaceAnchor { } }
namespace C1.Win.C1InputPanel { internal class NamespaceAnchor { } }
namespace C1.Win.Calendar { internal class NamespaceAnchor { } }
