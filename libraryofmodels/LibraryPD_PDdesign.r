# Library of PD models for a design with a PD model alone: t is the design variable (the
# concentration or the dose at which the effect is measured). Each model returns
# list(<effect as an R expression in t>, tf).

#$Model definition
#$ S0, Alin
#$
pd_linear<-function()
{
  form<-quote(S0+Alin*t)
  return(list(form,Inf))
}

#$Model definition
#$ E0, Emax, C50
#$
pd_emax<-function()
{
  form<-quote(E0+Emax*t/(C50+t))
  return(list(form,Inf))
}
