/*
 * Declares the language entity and a typed collection of languages.
 */
namespace TorroZo.Common.Directory;

public class Language : BaseEntity;

public class LanguageCollection : BaseEntityCollection<Language>;
