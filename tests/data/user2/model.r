#$Model definition
#$ ka, V, k, Emax
#$ tlag
twoResp<-function(tlag)
{
  C<-substitute(dose*ka/(V*(ka-k))*(exp(-k*pmax(t-L,0))-exp(-ka*pmax(t-L,0))),list(L=tlag))
  return(list(C,substitute(Emax*(C)/(1+(C)),list(C=C)),Inf))
}
