// Espacios de nombres del framework Alpha que los DA importan sin usar.
namespace Alpha.Persistence.Context.Entities.Base { }
namespace Alpha.Persistence.Security.Services { }
namespace Alpha.Persistence.Security.Entities { }
namespace Alpha.Persistence.Security.Context.Entities { }
namespace Alpha.Util.Security { }
namespace Alpha.Util.Context { }
namespace Alpha.Util.Nomenclatures { }
