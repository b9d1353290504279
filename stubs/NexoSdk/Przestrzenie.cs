// Stand-in for the InsERT nexo SDK: namespaces that 014 imports but uses nothing from; each needs one
// type to exist.
namespace InsERT.Mox { internal static class Przestrzen { } }
namespace InsERT.Mox.DataAnnotations { internal static class Przestrzen { } }
namespace InsERT.Moria.Api { internal static class Przestrzen { } }
namespace InsERT.Moria.Aukcje { internal static class Przestrzen { } }
namespace InsERT.Moria.Wyszukiwarka { internal static class Przestrzen { } }
namespace InsERT.Moria.Dokumenty.Polecenia { internal static class Przestrzen { } }
namespace InsERT.Moria.Kontekst { internal static class Przestrzen { } }
namespace InsERT.Moria.BBRP { internal static class Przestrzen { } }
namespace InsERT.Moria.Mapowanie { internal static class Przestrzen { } }
