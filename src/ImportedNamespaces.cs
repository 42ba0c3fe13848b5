// Namespaces that files import but use nothing from; declared empty so the imports resolve.
namespace JsonFx.Json { }
namespace zlib { }
namespace JacksonDunstan.NativeCollections { }
namespace AssetBundles { }
namespace Script { }
namespace Global { }
namespace NorvaBex.NetWork { }
namespace NorvaBex.GameClient.Audio { }
