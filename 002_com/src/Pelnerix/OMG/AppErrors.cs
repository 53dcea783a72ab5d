/*
 * Maps fixed Guid error codes to English descriptions of failed game actions, so that a caller
 * holding only a code can show readable text. The static constructor fills a private dictionary
 * once, before the class is first used. GetMessage is the only way to read the table, and nothing
 * changes the table after construction. A code missing from the table still yields a string, built
 * from the Guid itself.
 */
using System;
using System.Collections.Generic;
using Pelnerix.OMG.Core;

namespace Pelnerix.OMG
{
	public static class AppErrors
	{
		/// <summary>
		/// Keyed by error code and reachable only through GetMessage, so callers can neither add
		/// nor remove entries. The Dictionary behind it gives hashed lookups.
		/// </summary>
		private static readonly IDictionary<Guid, string> m_errors;
		
		/// <summary>
		/// Runs once per application domain, before the first access to AppErrors. Dictionary.Add
		/// throws on a repeated key, so every Guid below must be distinct. A duplicate would make
		/// this constructor fail, and every later use of AppErrors would then throw
		/// TypeInitializationException.
		/// </summary>
		static AppErrors()
		{
			m_errors = new Dictionary<Guid, string>();
			// Failures to find the player, or valid player data, for the current session and game
			// type.
			m_errors.Add(new Guid("90740e0a-ffd9-42ff-9356-742634d43c70"),"Player not found for this session");
			m_errors.Add(new Guid("60f41a55-6834-4c82-9a49-34fbb5d79873"),"Player data not found for this session");
			m_errors.Add(new Guid("95bb25a3-035c-4f84-9d9d-083f73b5906b"),"Player data not valid for this type of game");
			// Failures of the card action itself: the card is not in the hand, there are too few
			// action points in the pool or the reserve, too few graveyard cards, the fighter
			// cannot cast, or the source location holds no card.
			m_errors.Add(new Guid("6bf14e7e-7e2e-484c-9169-4ec4f4f36e32"),"This card is not in the player hand");
			m_errors.Add(new Guid("1f8a1a76-4e77-49d0-bbca-7fa7132af901"),"No enough PA to make this action");
			m_errors.Add(new Guid("7ebc91b1-108e-4926-aaa1-8c00fb15a1c6"),"No enough AP in ApReserve to make this action");
			m_errors.Add(new Guid("370487d3-c77b-4ed9-a875-286fe6f8871a"),"No enough cards in graveyard to discard");
			m_errors.Add(new Guid("ec1772bd-720e-4f92-be1d-8ce5f2d205de"),"Fighter has property CantCastSpell");
			m_errors.Add(new Guid("44606cff-f785-478d-8ea5-ef332452bd17"),"No card in the source location");
			// Target location checks. Each entry names the kind of cell, piece, side or range the
			// chosen location had to be, with allied and opponent variants. Some entries cover the
			// second location of two-target actions.
			m_errors.Add(new Guid("ba3ebfab-0632-4eaf-a02a-16b458dcbec0"),"A valid cell is required as location");
			m_errors.Add(new Guid("1398785e-9602-42a0-8df7-00ed821172f7"),"A row index is required as location");
			m_errors.Add(new Guid("3afe4570-d672-4c3a-bd9c-4d5545ca28b8"),"An empty cell is required as location");
			m_errors.Add(new Guid("3a07efd7-6594-459c-a7bd-c3d3d19032b7"),"An summoning cell is required as location");
			m_errors.Add(new Guid("803b3fa0-ab36-4ec4-94d3-b4b1ec6ea55a"),"An summoning cell except Statue is required as location");
			m_errors.Add(new Guid("12d04cf6-d818-4c82-b0a9-75d65a04e49f"),"An infinite “summoning cell is required as location");
			m_errors.Add(new Guid("35a7f833-3ac4-41f9-a131-cdf85bbb718a"),"An wounded summoning cell is required as location");
			m_errors.Add(new Guid("f877c561-dfc3-4d8b-8daf-ac53b1e55826"),"An wounded fight object ‘{cell is required as location");
			m_errors.Add(new Guid("7136754a-7b85-466c-8302-11b0d89fbe5d"),"An allied summoning is required as location");
			m_errors.Add(new Guid("c32bf06b-dcc0-4909-bc0a-153d901f3541"),"An opponent summoning is required as location");
			m_errors.Add(new Guid("7da5ffdf-dae3-424d-8d1e-29f4afd6aa64"),"An empty allied spawning cell is required as location");
			m_errors.Add(new Guid("7762ae31-c9b2-4280-a67f-b43bbe0a56dc"),"An empty opponent spawning cell is required as location");
			m_errors.Add(new Guid("850feada-fedc-4e26-b80b-bb79f802cb6e"),"A dofus is required as location");
			m_errors.Add(new Guid("15961701-6ce7-4f2a-9cb4-29f8de3733e4"),"An allied dofus is required as location");
			m_errors.Add(new Guid("503c2f3e-728b-4271-973d-23bc9de8f726"),"An opponent dofus is required as location");
			m_errors.Add(new Guid("40e95f6e-f833-4397-908c-51e78f8344fa"),"A god is required as location");
			m_errors.Add(new Guid("e134d302-ada7-44a5-8a68-e575a725478a"),"The allied god is required as location");
			m_errors.Add(new Guid("f4595918-2092-4b7d-b6ff-706ff5f53087"),"The ennemy god is required as location");
			m_errors.Add(new Guid("e8242211-f105-4cae-9825-6e59e5373f36"),"The secondary location is required");
			m_errors.Add(new Guid("ee86b641-b674-4548-940e-6bd7c39c35e1"),"A summoning of the same family than the first location is required as second location");
			m_errors.Add(new Guid("7bab06a4-38a9-4031-aefe-270d6b9ee70b"),"A summoning or a dofus is required as second location");
			m_errors.Add(new Guid("e1e1f6c8-8399-410b-b2ed-979a4871de1d"),"An empty allied cell is required as location");
			m_errors.Add(new Guid("4e03ca57-e4e0-4878-94d8-5f9baf0f1269"),"An empty opponent cell is required as location");
			m_errors.Add(new Guid("6b7b041d-5a07-4a18-972d-cc5ac64f5947"),"An trap is required as location");
			m_errors.Add(new Guid("1ba781cb-db1c-44d0-9c24-40c2956a4a28"),"An glyph is required as location");
			m_errors.Add(new Guid("ef4d53d1-8865-4ea5-a1ff-f7d8b0205394"),"An allied trap is required as location");
			m_errors.Add(new Guid("0bd00374-63ee-4d6d-a3c3-6f88c1204cdf"),"An opponent trap is required as location");
			m_errors.Add(new Guid("0cbc385b-8811-432a-a5f2-a9f4599078b6"),"A seed is required as location");
			m_errors.Add(new Guid("1fdebd42-f059-4e1d-9bd0-b4a4fe8adb86"),"An allied seed is required as location");
			m_errors.Add(new Guid("17b70042-d0be-4f91-af35-e70d07869147"),"An opponent seed is required as location");
			m_errors.Add(new Guid("aadf0ff3-9cf0-443e-b863-0316478d8022"),"A bush is required as location");
			m_errors.Add(new Guid("e31931e1-af4d-4b50-81fd-5e4c3d9f0f70"),"An allied bush is required as location");
			m_errors.Add(new Guid("242d9d6c-115a-4b0e-aa09-75094a8d97ba"),"An opponent bush is required as location");
			m_errors.Add(new Guid("88546e42-87a4-4be3-8419-9c75e7c81520"),"An allied glyph is required as location");
			m_errors.Add(new Guid("1a5624af-9f0e-4b40-8978-c6cd0e38edfb"),"An opponent glyph is required as location");
			m_errors.Add(new Guid("3c4c4f5c-5ff2-4aa5-93fa-c9527e8e423b"),"An adjacent cell is requited as location");
			m_errors.Add(new Guid("39f423a0-46e7-4284-8a07-706058b7d5f9"),"An summon with range is required as location");
			m_errors.Add(new Guid("a83b200c-9b0d-42f9-bf9f-ddcbcb03130a"),"An allied tofu is required“");
			m_errors.Add(new Guid("6e25c641-f6e6-45b8-9df0-9cd0d8603e60"),"An allied xelor is required“");
			m_errors.Add(new Guid("8094bb38-3b7d-487e-8319-6c8ebaa55d5b"),"An allied doll is required“");
			m_errors.Add(new Guid("68ae1dcf-fe52-4cd6-af47-26f0171e7038"),"A prism is required as location");
			m_errors.Add(new Guid("ee06cf87-594a-4165-a253-1a7f29f4fe4c"),"An allied prism is required as location");
			m_errors.Add(new Guid("3052f527-2435-42c6-a7bb-b6cce6310835"),"An opponent prism is required as location");
			m_errors.Add(new Guid("0a48f55d-c366-495e-9594-037c79953a1f"),"A cell in front, but not to far away is required as location");
			// Not a location kind but a restriction on the target itself, kept among the location
			// checks.
			m_errors.Add(new Guid("5cf525cc-1b50-4cb9-b107-5ab274d66d4b"),"The target can't be bodyguarded or -guarding");
			m_errors.Add(new Guid("cbc2b3b7-8768-4ebc-99b6-edc743b72acc"),"A summon with armor is required as location");
			m_errors.Add(new Guid("e78ae759-5dbc-48c1-9d76-353bc91bc1ba"),"no AOE is required as location");
			m_errors.Add(new Guid("798401f4-f345-4ff0-8a5b-348bc2e65931"),"location is not in allied board side");
			m_errors.Add(new Guid("de810c20-b40b-4440-81ff-08ab394c322e"),"location is not in opponent board side");
			// Failures while loading player data: a timeout, a persistence error, or an error from
			// the external service.
			m_errors.Add(new Guid("0cd1a639-c7ca-4e5b-991b-19f350d4d813"),"Player data loading timeout reached");
			m_errors.Add(new Guid("76e968e8-e597-41d6-9da8-d8798e88d3ab"),"Unable to load player data from persistence");
			m_errors.Add(new Guid("0e976a98-9732-42b9-a1ed-2e15e2cf3ebe"),"Unable to load player data from haapi““");
			// Tournament subscription failures, followed by failures when using a wheel token or
			// getting its reward.
			m_errors.Add(new Guid("624b3d8e-9f05-438b-9ae4-86293fbee792"),"Can't subscribe to tournament: subscription already active");
			m_errors.Add(new Guid("bc5fb9da-f2b6-4d17-804e-ef7f49dd3793"),"Can't unsubscribe from tournament: no active subscription");
			m_errors.Add(new Guid("ddfefb7c-0e7b-4c98-b95f-125df19bbf8c"),"Can't subscribe to tournament: not enough kamas");
			m_errors.Add(new Guid("998c7ccc-fadd-4d91-b9bb-fe6f25b0e9f4"),"Can't use tournament wheel token: no more tokens available");
			m_errors.Add(new Guid("9a0db4fa-e1c6-4b73-893b-cccfc585dccd"),"Can't use tournament wheel token: tournament is not finished");
			m_errors.Add(new Guid("3d2e55f1-341b-43d6-8b03-d48d3820fae3"),"Can't use tournament wheel token: player didn't leave the qualifs...");
			m_errors.Add(new Guid("72f7dc4d-77f4-4e14-b961-450251c986c9"),"Can't use tournament wheel token: tournament is not started");
			m_errors.Add(new Guid("394941de-412d-47c6-90aa-b22a56b4d913"),"Can't use tournament wheel: error while getting reward");
		}
		
		/// <summary>
		/// Returns the stored text for a known code. Any other code gets the fallback text, so the
		/// result is never null.
		/// </summary>
		public static string GetMessage(Guid guid)
		{
			string message;
			// TryGetValue does a single hash lookup. It leaves message null on a miss, but that
			// null is never returned.
			if(m_errors.TryGetValue(guid, out message))
			{
				return message;
			}
			// Concatenation calls Guid.ToString(), so the code appears as 32 hex digits in
			// hyphenated groups, between the fallback prefix and a closing angle bracket.
			return "<unknow errror: "+guid+">";
		}
	}
}
