/*
 * Builds random kingdom crests, each made of two background diagonal colours and two symbols.
 * Crest holds these four parts and counts two crests as equal only when all four match.
 * CrestGeneratorFactory.Create passes GenerateCrest, a generation limit constant and a
 * CrestComparer to the core enumeration generator, then wraps the result in a CrestGenerator.
 * GenerateCrest keeps drawing until the two symbols differ, their colours differ and the two
 * diagonals differ.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using BRITEVEX.GOTK.Core.Utilities.GOTKRandom;

namespace BRITEVEX.GOTK.GUI.CoreExtensions.Kingdoms.Crests
{
	internal sealed class Crest : ICrest
	{
		readonly Color m_firstDiagonal;
		readonly Color m_secondDiagonal;
		readonly ISymbol m_firstSymbol;
		readonly ISymbol m_secondSymbol;

		internal Crest(Color firstDiagonal, Color secondDiagonal, ISymbol firstSymbol, ISymbol secondSymbol)
		{
			m_firstDiagonal = firstDiagonal;
			m_secondDiagonal = secondDiagonal;
			m_firstSymbol = firstSymbol;
			m_secondSymbol = secondSymbol;
		}

		Color ICrest.FirstDiagonal
		{
			get { return m_firstDiagonal; }
		}

		Color ICrest.SecondDiagonal
		{
			get { return m_secondDiagonal; }
		}

		ISymbol ICrest.FirstSymbol
		{
			get { return m_firstSymbol; }
		}

		ISymbol ICrest.SecondSymbol
		{
			get { return m_secondSymbol; }
		}

		/// <summary>
		/// Returns false at the first differing part; checking symbols before diagonals changes
		/// only how soon that happens.
		/// </summary>
		bool IEquatable<ICrest>.Equals(ICrest other)
		{
			//Assuming no duplicated symbols, it is sufficient to do the below checks to determine if the crests are equal.
			//I.e., if the symbols are the same and the diagonals are the same, then they are the same.
			if (!m_firstSymbol.Equals(other.FirstSymbol))
			{
				return false;
			}
			if (!m_secondSymbol.Equals(other.SecondSymbol))
			{
				return false;
			}
			if (!m_firstDiagonal.Equals(other.FirstDiagonal))
			{
				return false;
			}
			if (!m_secondDiagonal.Equals(other.SecondDiagonal))
			{
				return false;
			}
			return true;
		}
	}
	
	internal static class CrestGeneratorFactory
	{
		internal static ICrestGenerator Create()
		{
			// GenerateCrest is passed as a delegate, so the enumeration generator draws crests on
			// demand and uses CrestComparer as its equality rule.
			var crests = Core.Utilities.Enumerations.EnumerationGeneratorFactory.Create(GenerateCrest, Constants.CREST_GENERATION_AMOUNT_LIMIT, new CrestComparer());
			return new CrestGenerator(crests);
		}

		private static ICrest GenerateCrest()
		{
			ISymbol symbol1 = null;
			ISymbol symbol2 = null;
			Color firstDiagonal = new Color();
			Color secondDiagonal = new Color();

			var passedChecks = false;
			// Each pass redraws all four parts, not only the one that failed; passedChecks is
			// reset to true first, so a pass succeeds only if none of the checks below clears it.
			while (!passedChecks)
			{
				passedChecks = true;

				symbol1 = GenerateSymbol();
				symbol2 = GenerateSymbol();
				firstDiagonal = GenerateDiagonal();
				secondDiagonal = GenerateDiagonal();

				if (symbol1.Equals(symbol2))
				{
					passedChecks = false;
				}

				// Even when the two symbols are not equal, a pair with the same colour is
				// rejected.
				if (symbol1.Colour.Equals(symbol2.Colour))
				{
					passedChecks = false;
				}

				if (firstDiagonal.Equals(secondDiagonal))
				{
					passedChecks = false;
				}
			}


			return new Crest(firstDiagonal, secondDiagonal, symbol1, symbol2);
		}

		private static ISymbol GenerateSymbol()
		{
			return new Symbol(GOTKRandom.Instance.Next(Constants.NUM_SYMBOLS), Constants.SymbolColours[GOTKRandom.Instance.Next(Constants.SymbolColours.Length)]);
		}

		private static Color GenerateDiagonal()
		{
			return Constants.BackgroundColours[GOTKRandom.Instance.Next(Constants.BackgroundColours.Length)];
		}
	}

	internal sealed class CrestComparer : IEqualityComparer<ICrest>
	{
		bool IEqualityComparer<ICrest>.Equals(ICrest x, ICrest y)
		{
			return x.Equals(y);
		}

		int IEqualityComparer<ICrest>.GetHashCode(ICrest obj)
		{
			// Every crest gets the same hash, so any hashed lookup has to fall through to Equals
			// for each entry.
			return 1; // Very special case for Crest generation.
		}
	}
}
