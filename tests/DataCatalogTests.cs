/*
 * Tests JsonManager's catalogue of data entries and the reference types built on it. It covers
 * lookups by id and by name, refs to managed entries, asset-manager paths and remote sync files,
 * and entries of derived types. It also checks that misses return null, that a later asset
 * replaces one of the same name, and that localized text follows the language with an English
 * fallback.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// An empty subclass, so the test can check that a lookup for LocalizedStringEntry also returns
/// entries of derived types.
/// </summary>
public class DerivedString : LocalizedStringEntry { }

public class DataCatalogTests
{
	[Fact]
	public void LoadCatalogsTheDataAndRefsResolve()
	{
		World.Fresh();
		JsonManager.Load();
		Assert.Equal(BuildPlatform.Android, JsonManager.GetEntry<BuildSetting>(2).platform);
		Assert.Equal(102, JsonManager.GetEntry<LocalizedStringEntry>("Cancel").id);
		Assert.Equal("OK", new ManagedEntryRef(100).GetData<LocalizedStringEntry>().English);
		Assert.Equal(1, new AssetManagerRef("Art/Blank").Get<Texture2D>().width);
		// The ref takes the path of a remote sync asset and resolves to its wrapper, whose first
		// bundle is Extras.
		var bundles = new RemoteSyncFolderRef("Assets/Json/RemoteSync/BundleList.asset").GetData<BundleListWrapper>();
		Assert.Equal("Extras", bundles.data.bundles[0].name);
	}

	[Fact]
	public void LookupsSearchDerivedTypesMissYieldNullAndALaterAssetReplaces()
	{
		World.Fresh();
		var extra = ScriptableObject.CreateInstance<LocalizedStringDataWrapper>();
		extra.data = new LocalizedStringData { entries = new LocalizedStringEntry[] { new DerivedString { id = 777001 } } };
		JsonManager.Load();
		// AddAsset after Load registers the extra wrapper's entries, so id 777001 is found with
		// its runtime type intact.
		JsonManager.AddAsset(extra);
		Assert.IsType<DerivedString>(JsonManager.GetEntry<LocalizedStringEntry>(777001));
		Assert.Null(JsonManager.GetEntry<BuildSetting>(10));
		Assert.Null(JsonManager.GetEntry<LocalizedStringEntry>("No such string"));
		Assert.Null(JsonManager.GetData<BundleListWrapper>("Nothing"));

		// a later asset of the same name (remote sync data) replaces the earlier
		var remote = ScriptableObject.CreateInstance<LocalizedStringDataWrapper>();
		// Sharing the name of the loaded LocalizedStrings asset is what makes this one replace it.
		remote.name = "LocalizedStrings";
		remote.data = new LocalizedStringData { entries = new[] { new LocalizedStringEntry("Okay") { id = 100 } } };
		JsonManager.AddAsset(remote);
		Assert.Same(remote, JsonManager.GetData<LocalizedStringDataWrapper>("LocalizedStrings"));
		// Entry 100 now reads Okay and is found by the text Okay, so lookups by id and by name
		// both follow the replacement.
		Assert.Equal("Okay", JsonManager.GetEntry<LocalizedStringEntry>(100).text);
		Assert.Equal("Okay", JsonManager.GetEntry<LocalizedStringEntry>("Okay").English);
	}

	[Fact]
	public void TextFollowsTheLanguage()
	{
		World.Fresh();
		MasterObject.SetLanguage(SystemLanguage.French);
		Assert.Equal("Annuler", CommonLocalizedStrings.instance.Cancel.GetData<LocalizedStringEntry>().text);
		// English is restored so later tests read English text.
		MasterObject.SetLanguage(SystemLanguage.English);
	}

	[Fact]
	public void TextFallsBackToEnglishAndReadsEitherHungarianSpelling()
	{
		World.Fresh();
		var cancel = JsonManager.GetEntry<LocalizedStringEntry>("Cancel");
		MasterObject.SetLanguage(SystemLanguage.Japanese);
		// Cancel is expected to fall back to its English text for Japanese and Chinese.
		Assert.Equal("Cancel", cancel.text);
		MasterObject.SetLanguage(SystemLanguage.ChineseSimplified);
		Assert.Equal("Cancel", cancel.text);
		MasterObject.SetLanguage(SystemLanguage.Hungarian);
		// Hugarian is read when Hungarian is unset; with both set, Hungarian wins.
		Assert.Equal("Mégse", new LocalizedStringEntry("Cancel") { Hugarian = "Mégse" }.text);
		Assert.Equal("Mégsem", new LocalizedStringEntry("Cancel") { Hugarian = "Mégse", Hungarian = "Mégsem" }.text);
		MasterObject.SetLanguage(SystemLanguage.English);
	}
}
