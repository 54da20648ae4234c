// Namespaces that the master-data files name in their using directives.
namespace Master { }
namespace MasterDataTable { }
namespace MasterDataCommon { }
namespace DataStatus { }
namespace Jig.Master { }
namespace PRCommonMasterText { }
namespace PrpgProtocol { }
