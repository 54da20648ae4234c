/*
 * Builds a fixed dungeon layout from the defined-dungeon master records: each record is either an
 * operation or an object at a grid cell. Objects are placed right away through
 * AcDgDungeonGenerator, and the hero start point and exit door are stored in AcDgInfoManager.
 * Operation token lists are collected in record order and handed to AcDgDefinedDungeonOperation
 * once the loop ends. Dispose clears that operation state.
 */
using UnityEngine;
using System.Collections.Generic;

public class AcDgDungeonGeneratorDefined
{
	public AcDgDungeonGeneratorDefined()
	{
	}

	/// <summary>
	/// A null or empty record list returns before SetOperationList, so any operation list set
	/// earlier stays in place.
	/// </summary>
	public static void Generate()
	{
		List<AcMasterDataDungeonDefinedRecord> cMDDnDefRecList = AcMasterDataDungeonDefined.GetRecordList();
		if( LcUtility.IsNullOrEmptyList<AcMasterDataDungeonDefinedRecord>(cMDDnDefRecList) ){
			return;
		}
		
		List<List<string>> cOperationList = new List<List<string>>();
		foreach( AcMasterDataDungeonDefinedRecord rec in cMDDnDefRecList ){
			// Operation records skip the grid check and are kept in record order.
			if( rec.DefinedDungeonRecordType == EDgDefinedDungeonRecordType.Operation ){
				cOperationList.Add( rec.TokenList );
				continue;
			}
			
			// Records outside the grid are skipped without any error.
			if( false == AcDgGridManager.IsValidGrid(rec.GridX, rec.GridY) ){
				continue;
			}
			
			// An object name not listed here does nothing. A Param value that does not parse
			// throws, which ends the loop and also skips SetOperationList.
			switch( rec.ObjectName ){
				case "block":
					AcDgDungeonGenerator.CreateFloorBlock( rec.GridX, rec.GridY, int.Parse(rec.Param01) );
				break;
				
				case "hero":
				{
					Point point = new Point( rec.GridX, rec.GridY );
					AcDgInfoManager.SetDefinedDungeonHeroStartGridPoint( point );
					AcDgInfoManager.SetHasDefinedDungeonHeroStartGridPoint( true );
				}
				break;
				
				case "enemy":
					AcDgDungeonGenerator.CreateFieldEnemy( uint.Parse(rec.Param01), rec.GridX, rec.GridY, false, 0, EDgBuffDebuffFlag.NONE, false );
				break;
				
				case "item":
					// An empty Param02 selects the overload without a second id. Otherwise Param02
					// is parsed as a second uint.
					if( string.IsNullOrEmpty(rec.Param02) ){
						AcDgDungeonGenerator.CreateFieldItem( uint.Parse(rec.Param01), rec.GridX, rec.GridY, null, 1 );
					}else{
						AcDgDungeonGenerator.CreateFieldItem( uint.Parse(rec.Param01), uint.Parse(rec.Param02), rec.GridX, rec.GridY, null, 1 );
					}
				break;
				
				case "gimmick":
				{
					AcMasterDataGimmickRecord cMDGimRec = AcMasterDataGimmick.GetRecordById( uint.Parse(rec.Param01) );
					if( cMDGimRec == null ){
						break;
					}
					// The gimmick faces right when IsRight holds for its column, and left
					// otherwise.
					AcDgDungeonGenerator.CreateFieldGimmick( cMDGimRec.DefineId, rec.GridX, rec.GridY, rec.Param02, AcDgGridManager.IsRight(rec.GridX)? EDgDir.Right : EDgDir.Left, -1, false, EDgFloorObjectGeneratedBy.None );
				}
				break;
				
				case "exit":
				{
					// The door gets the star variant only when Param01 is exactly "star".
					AcDgFloorExitDoor cTgFlrEx = AcDgDungeonGenerator.CreateExitDoor( rec.GridX, rec.GridY, rec.Param01=="star" );
					AcDgInfoManager.SetExitDoorLink( cTgFlrEx );
				}
				break;
				
				case "coffin":
					AcDgDungeonGenerator.CreateFloorCoffin( rec.GridX, rec.GridY, long.Parse(rec.Param01), int.Parse(rec.Param02), rec.Param03 );
				break;
			}
		}
		AcDgDefinedDungeonOperation.SetOperationList( cOperationList );
	}
	
	public static void Dispose()
	{
		AcDgDefinedDungeonOperation.Clear();
	}
}
